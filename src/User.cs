/// <summary>
/// A Facebook user or friend, known by id.
/// </summary>
public class User
{
	public string id = string.Empty;

	public bool isNullOrEmpty()
	{
		return string.IsNullOrEmpty(id);
	}
}
