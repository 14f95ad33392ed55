namespace DoNetCommon.Http {
public enum EnumMethod {
	/// <summary>
	/// Explicit values make casts to int yield 10 and 20, not 0 and 1.
	/// </summary>
	GET = 10, POST = 20
}
}
