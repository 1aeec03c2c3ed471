// Stand-in for NotificationCenter, the community script that the game used to pass messages:
// one shared center that calls the named method of each observer that still exists.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Notification {
	public Component sender;
	public string name;
	public object data;
	public Notification(Component sender, string name, object data) {
		this.sender = sender;
		this.name = name;
		this.data = data;
	}
}

public class NotificationCenter {
	static readonly NotificationCenter defaultCenter = new();
	readonly Dictionary<string, List<Component>> observers = new();

	public static NotificationCenter DefaultCenter() => defaultCenter;

	public void AddObserver(Component observer, string name) {
		if (!observers.TryGetValue(name, out var list)) observers[name] = list = new();
		list.Add(observer);
	}

	public void PostNotification(Component sender, string name, object data = null) {
		if (!observers.TryGetValue(name, out var list)) return;
		list.RemoveAll(o => !o);
		foreach (var o in list.ToList()) o.Call(name, new Notification(sender, name, data));
	}
}
