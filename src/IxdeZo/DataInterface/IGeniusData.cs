/*
 * Read-only genius data: its GeniusType, a name and a float value.
 */
namespace IxdeZo.DataInterface
{
	public interface IGeniusData
	{
		Data.GeniusType GeniusType{ get; }

		string GeniusName{ get; }

		float GeniusValue{ get; }
	}
}
