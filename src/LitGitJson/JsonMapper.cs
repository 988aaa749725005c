using System;
using System.Reflection;
using LitJson;


namespace LitGitJson
{
  public delegate void ExporterFunc<T> (T obj, JsonWriter writer);
  internal delegate void ExporterFunc (object obj, JsonWriter writer);
  public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
  public delegate IJsonWrapper WrapperFactory ();
  internal delegate object ImporterFunc (object input);

  /// <summary>
  /// Cached per member so the mapper knows whether to set a field or a property and what type to
  /// convert to.
  /// </summary>
  internal struct PropertyMetadata {
    public MemberInfo Info;
    public bool       IsField;
    public Type       Type;
  }

  /// <summary>
  /// Hands mapping on to LitJSON; what it rejects is raised as LitGitJson.JsonException.
  /// </summary>
  public class JsonMapper {
    public static T ToObject<T> (string json) {
      try {
        return LitJson.JsonMapper.ToObject<T> (json);
      } catch (LitJson.JsonException e) {
        throw new JsonException (e.Message, e);
      }
    }

    public static JsonData ToObject (string json) {
      try {
        return LitJson.JsonMapper.ToObject (json);
      } catch (LitJson.JsonException e) {
        throw new JsonException (e.Message, e);
      }
    }

    public static string ToJson (object obj) {
      try {
        return LitJson.JsonMapper.ToJson (obj);
      } catch (LitJson.JsonException e) {
        throw new JsonException (e.Message, e);
      }
    }
  }
}
