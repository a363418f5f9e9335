using UnityEngine;
using System;

/// <summary>
/// One cache of Spawner: cacheSize inactive copies of prefab, handed out in turn.
/// </summary>
[Serializable]
public class ObjectCache
{
	public GameObject prefab;
	public int cacheSize = 10;

	private GameObject[] objects;
	private int cacheIndex = 0;

	public void Initialize()
	{
		objects = new GameObject[cacheSize];
		for (int i = 0; i < cacheSize; i++)
		{
			objects[i] = createObject(i);
		}
	}

	private GameObject createObject(int i)
	{
		GameObject obj = UnityEngine.Object.Instantiate(prefab);
		obj.SetActive(false);
		obj.name = prefab.name + i;
		return obj;
	}

	/// <summary>
	/// Returns the next inactive copy; when all are in use, the oldest one is taken back. A copy
	/// destroyed meanwhile is made again.
	/// </summary>
	public GameObject GetNextObjectInCache()
	{
		for (int i = 0; i < cacheSize; i++)
		{
			int index = (cacheIndex + i) % cacheSize;
			if (objects[index] == null)
			{
				objects[index] = createObject(index);
			}
			if (!objects[index].activeSelf)
			{
				cacheIndex = index;
				break;
			}
		}
		GameObject obj = objects[cacheIndex];
		cacheIndex = (cacheIndex + 1) % cacheSize;
		return obj;
	}
}
