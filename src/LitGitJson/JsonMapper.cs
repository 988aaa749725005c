using System;
using System.Reflection;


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
}
