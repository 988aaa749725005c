using System;

namespace LitGitJson
{    
  /// <summary>
  /// Raised by the JSON reader and mapper for malformed or unmappable input.
  /// </summary>
  public class JsonException : System.Exception {
    public JsonException () : base () { }
    public JsonException (string message) : base (message) { }
    public JsonException (string message, System.Exception inner_exception)
      : base (message, inner_exception) { }
  }
}
