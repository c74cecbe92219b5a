/// <summary>
/// Declares one parameterless init method for types that set up their data.
/// </summary>
public interface IDataInit
{
	void init();
}
