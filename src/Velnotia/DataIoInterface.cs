namespace Velnotia
{
	/// <summary>
	/// Where BaseGameController keeps its values.
	/// </summary>
	public interface DataIoInterface
	{
		string GetString (string key);

		void SetString (string key, string val);
	}
}
