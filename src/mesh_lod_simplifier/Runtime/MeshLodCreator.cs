/*
 * A component with no logic of its own, holding public fields that Unity serializes and shows in
 * the Inspector.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Plugins.MeshLodSimplifier
{
    public class MeshLodCreator : MonoBehaviour
    {
        public bool lockUVEdge = false;
        public string savePath;

        public List<Vector2> lodInfos = new List<Vector2>();
        public float culledPercent = 0.01f;
    }
}
