// A small working replacement of the pool plug-in (PathologicalGames.PoolManager): named pools
// that reuse an inactive instance of a prefab before they copy the prefab again.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPools Pools = new SpawnPools();
    }

    public class SpawnPools
    {
        readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        /// <summary>The pool of that name, made on first use.</summary>
        public SpawnPool this[string name] => pools.TryGetValue(name, out SpawnPool pool) ? pool : pools[name] = new SpawnPool();
    }

    public class SpawnPool
    {
        readonly Dictionary<GameObject, List<GameObject>> spawned = new Dictionary<GameObject, List<GameObject>>();

        /// <summary>
        /// Re-activates an inactive instance earlier spawned from the prefab, or copies the prefab,
        /// and returns the active instance's transform.
        /// </summary>
        public Transform Spawn(GameObject prefab)
        {
            if (!spawned.TryGetValue(prefab, out List<GameObject> instances)) spawned[prefab] = instances = new List<GameObject>();
            instances.RemoveAll(o => o.destroyed);
            GameObject instance = instances.FirstOrDefault(o => !o.activeSelf);
            if (instance == null)
            {
                instance = Object.Instantiate(prefab);
                instances.Add(instance);
            }
            instance.SetActive(true);
            return instance.transform;
        }
    }
}
