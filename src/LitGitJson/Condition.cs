namespace LitGitJson {
  /// <summary>
  /// Writer-state flags used to check that tokens arrive in a legal order.
  /// </summary>
  internal enum Condition {
    InArray,
    InObject,
    NotAProperty,
    Property,
    Value
  }
}
