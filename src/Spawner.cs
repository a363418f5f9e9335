using UnityEngine;
using System.Collections;

public class Spawner : MonoBehaviour
{
	/*
	 * This is the global object cache manager, a static variable expressed directly 
	 * as the C# class. You reference this through the Spawner class such 
	 * as Spawner.Spawn(...)
	 */
	public static Spawner spawner;

	/*
	 * A public array of ObjectCache instances. One for each object cache. This is
	 * how we set the size of each cache. So, for every object you want to cache, you
	 * need to create another entry.
	 */
	public ObjectCache[] caches;
	
	private Hashtable activeCachedObjects;
	
	void Start () 
	{
	}
	
	void Update () 
	{
	}
	
	void Awake () 
	{
		// Set a global reference to the spawner so Spawn can find the correct ObjectCache
		spawner = this;
		
		// initialize object caches
		int cachedObjectCount = 0;
		for (int i = 0; i < caches.Length; i++)
		{
			caches[i].Initialize();
			cachedObjectCount += caches[i].cacheSize;
		}
		
		// create hashtable to contain active cached objects
		activeCachedObjects = new Hashtable(cachedObjectCount);
    }
	
	/*
	 * Spawn(...)
	 * This is the global Spawn function you call to spawn any cached object. This
	 * is a static function so you can access it from any scripting anywhere. Instead
	 * of calling Instantiate(myCar...) you call Spawner.Spawn(myCar) tobe able 
	 * to take advantage of the cached object manager.
	 */
	public static GameObject Spawn (GameObject prefab, Vector3 position, Quaternion rotation)
	{
		ObjectCache cache = null;
		
		if (spawner) 
		{
			/*
			 * Find the cache for this prefab in the cache list..
			 */ 
			for (int i = 0; i < spawner.caches.Length; i++)
			{
				if (spawner.caches[i].prefab == prefab)
				{
					cache = spawner.caches[i];
				}
			}
		}
		
		/*If none is found it just instantiates the gameobject like normal, complete with an error 
		 * that there is no set ObjectCache for the object.
		 */ 
		if (cache == null)
		{
			
			#if UNITY_EDITOR
			Debug.LogError("No such cached object (" + prefab + ") assigned in Spawner");
			#endif
			
			return GameObject.Instantiate(prefab, position, rotation);
		}
		
		GameObject instance = cache.GetNextObjectInCache();
		
		instance.transform.position = position;
		instance.transform.rotation = rotation;

		instance.SetActive(true);
		spawner.activeCachedObjects[instance] = true;
		
		return instance;
	}

	/* 
	 * DestroyObject(obj)
	 * the reverse of Spawn, this is a global method you use to destroy an gameobject that is marked
	 * as a cached object. <i>Note that it just disables a gameobject rather than destroying it.</i>
	 */ 
	
	public static void DestroyObject(GameObject objectToDestroy)
	{
		if (spawner && spawner.activeCachedObjects.ContainsKey(objectToDestroy))
		{
            objectToDestroy.SetActive(false);
			spawner.activeCachedObjects[objectToDestroy] = false;
		}
		else
		{
			GameObject.Destroy(objectToDestroy);
		}
	}
}
