/*
 * Keeps a static set of enabled lightmap helpers and tells each of them to re-copy its lightmap
 * data. A static constructor subscribes to active-scene changes. When at least one helper is found
 * after a change, every registered helper is rebound.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;

namespace Plugins.MeshLodSimplifier
{
    public class MeshLodManager
    {
        public static readonly HashSet<MeshLodLightmapHelper> s_HelperList = new HashSet<MeshLodLightmapHelper>();

        /// <summary>
        /// Runs once, before the first use of any static member. The scene hook therefore exists
        /// only after the first registration or other access.
        /// </summary>
        static MeshLodManager()
        {
            SceneManager.activeSceneChanged += ActiveSceneChanged;
        }

        private static void ActiveSceneChanged(Scene oldS, Scene newS)
        {
            // FindObjectOfType finds active objects only. If none is found, the refresh is
            // skipped.
            if (Object.FindObjectOfType<MeshLodLightmapHelper>())
            {
                RefreshMeshLodLightHelper();
            }
        }

        public static void RegisterHelper(MeshLodLightmapHelper holder)
        {
            // The check keeps repeated enables from adding duplicates. A HashSet would ignore a
            // duplicate anyway.
            if (!s_HelperList.Contains(holder))
            {
                s_HelperList.Add(holder);
            }
        }

        public static void UnRegisterHelper(MeshLodLightmapHelper holder)
        {
            if (s_HelperList.Contains(holder))
            {
                s_HelperList.Remove(holder);
            }
        }

        public static void RefreshMeshLodLightHelper()
        {
            foreach (var helper in s_HelperList)
            {
                helper.RebindLightMapInfo();
            }
        }
    }
}
