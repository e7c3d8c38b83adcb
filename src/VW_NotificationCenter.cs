/*
 * Passes named notifications to the observers registered for them: posting calls the method of that
 * name on each observer's object.
 */
using UnityEngine;

public class VW_NotificationCenter {
	
	private static VW_NotificationCenter defaultCenter;
	
	private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();
	
	public static VW_NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
			defaultCenter = new VW_NotificationCenter();
		
		return defaultCenter;
	}
	
	public void AddObserver(Component observer, string name)
	{
		if (!observers.ContainsKey(name))
			observers[name] = new List<Component>();
		
		observers[name].Add(observer);
	}
	
	public void PostNotification(Component sender, string name)
	{
		if (!observers.ContainsKey(name))
			return;
		
		// observers whose objects are gone are dropped
		observers[name].RemoveAll(o => o == null);
		
		foreach (Component observer in observers[name].ToArray())
			observer.SendMessage(name, null, SendMessageOptions.DontRequireReceiver);
	}
}
