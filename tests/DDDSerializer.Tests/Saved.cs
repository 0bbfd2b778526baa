/*
 * Each call builds a new DDDSerializer over an in-memory stream; Bytes writes, Load reads into an
 * optional existing object, and RoundTrip chains them.
 */
using System.IO;

// Saves and loads through DDDSerializer's public TypeModel calls, as the game does.
public static class Saved
{
	public static byte[] Bytes(object value)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			new DDDSerializer().Serialize(stream, value);
			return stream.ToArray();
		}
	}

	public static object Load(byte[] bytes, object existing, System.Type type)
	{
		using (MemoryStream stream = new MemoryStream(bytes))
		{
			return new DDDSerializer().Deserialize(stream, existing, type);
		}
	}

	/// <summary>
	/// For a class T the default existing value is null, so a new object is built.
	/// </summary>
	public static T Load<T>(byte[] bytes, T existing = default(T))
	{
		return (T)Saved.Load(bytes, existing, typeof(T));
	}

	public static T RoundTrip<T>(T value)
	{
		return Saved.Load<T>(Saved.Bytes(value));
	}
}
