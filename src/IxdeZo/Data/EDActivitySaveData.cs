/*
 * Persisted per-activity state: the activity ID and its received flag.
 */
namespace IxdeZo.Data
{
	public class EDActivitySaveData
	{
		public int ID;

		public bool IsReceived;
	}
}
