/*
 * Contract for any object that exposes a read-only string key.
 */
namespace FensaVel
{
	public interface ISerializeKey
	{
		string key{ get; }
	}
}
