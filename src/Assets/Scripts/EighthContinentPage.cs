/// <summary>
/// A Page whose construction only passes the id to the base class.
/// </summary>
public class EighthContinentPage : Page {	
	public EighthContinentPage(string id) : base(id) {}
}
