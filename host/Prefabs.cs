// The prefabs that the scripts load through Resources or Instantiate. Maps and car models are blank
// placeholders (missing art); the rest carry the components and boxes the scripts use.
using System.Linq;
using UnityEngine;

public static class Prefabs
{
	public static void Register()
	{
		string[] maps = { "beach_1", "beach_2", "beach_3", "beach_4", "beach_5", "beach_6", "beach_7", "cty_1", "cty_2", "cty_4",
			"cty_5", "cty_6", "cty_7", "de_new1", "de_new2", "de_new5", "de_new6" };
		foreach (string map in maps)
			Add("Maps/" + map, Make(map, typeof(RoadBase)));
		for (int i = 1; i <= 16; i++) Add("Cars/Car" + i, Make("Car" + i));
		Add("RankPre", Make("RankPre", typeof(DisplayRankScene)));
		Add("ItemAchiv", Make("ItemAchiv", typeof(ItemAchiveDetail)));

		GameObject traffic = Make("TrafficCar", typeof(CarEnemyControl), typeof(BoxCollider), typeof(Rigidbody));
		traffic.tag = "Enemy";
		traffic.GetComponent<BoxCollider>().size = new Vector3(1.6f, 1f, 3f);
		traffic.GetComponent<Rigidbody>().useGravity = false;
		traffic.GetComponent<CarEnemyControl>().carPosX = new[] { -3.75f, -1.25f, 1.25f, 3.75f };
		traffic.GetComponent<CarEnemyControl>().canTurn = true;
		Trigger(traffic, "Pass", new Vector3(9f, 1f, 3f));
		Trigger(traffic, "NearMiss", new Vector3(3.6f, 1f, 3f));
		Scenes.Obj("TrafficCar/Model", typeof(Animator));
		Add("Traffic/Car", traffic);

		Add("Items/Coin", Make("Coin"));
		GameObject magnetic = Make("Magnetic", typeof(BoxCollider));
		Trigger(magnetic, null, new Vector3(1.5f, 1f, 1.5f));
		Add("Items/Magnetic", magnetic);
		GameObject nitro = Make("Nitro", typeof(BoxCollider));
		Trigger(nitro, null, new Vector3(1.5f, 1f, 1.5f));
		Add("Items/Nitro", nitro);
		Add("Effects/Crash", Make("CrashEffect", typeof(DestroyThisTimed)));
	}

	static GameObject Make(string name, params System.Type[] components)
	{
		GameObject go = Scenes.Obj(name, components);
		Scenes.WireAll(true);
		return go;
	}

	/// <summary>A trigger box, on a child tagged with its name or, without a name, on the object itself.</summary>
	static void Trigger(GameObject go, string name, Vector3 size)
	{
		GameObject holder = name == null ? go : Scenes.Obj(go.name + "/" + name, typeof(BoxCollider));
		if (name != null) holder.tag = name;
		else holder.tag = go.name;
		BoxCollider box = holder.GetComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = size;
	}

	static void Add(string path, GameObject prefab)
	{
		Engine.MakePrefab(prefab);
		Resources.Registered[path] = prefab;
	}
}
