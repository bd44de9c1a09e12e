/// <summary>
/// Delegate type for any method that takes one string and returns a string.
/// </summary>
public delegate string PathFromGUIDDelegate(string path);
