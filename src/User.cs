/// <summary>
/// A Facebook user or friend, known by id and name.
/// </summary>
public class User
{
	public string id = string.Empty;
	public string name = string.Empty;

	public bool isNullOrEmpty()
	{
		return string.IsNullOrEmpty(id);
	}
}
