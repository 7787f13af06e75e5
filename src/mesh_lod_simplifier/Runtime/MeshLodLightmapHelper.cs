/*
 * Copies lightmap data from the first renderer of the first LOD level onto this object's own
 * MeshRenderer. Enabling and disabling add and remove the component from the manager's static set,
 * and the manager calls RebindLightMapInfo on each registered helper.
 */
using UnityEngine;

namespace Plugins.MeshLodSimplifier
{
    [ExecuteInEditMode]
    public class MeshLodLightmapHelper : MonoBehaviour
    {
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset;

        private MeshRenderer _renderer;
        private LODGroup _lodGroup;
        private MeshRenderer _lod0Renderer;

        public void Start()
        {
            _renderer = GetComponent<MeshRenderer>();
            _lodGroup = GetComponent<LODGroup>();
            // Needs an LODGroup on the same object with at least one level holding at least one
            // renderer. A renderer that is not a MeshRenderer becomes null through the cast.
            _lod0Renderer = _lodGroup.GetLODs()[0].renderers[0] as MeshRenderer;
        }

        private void OnEnable()
        {
            MeshLodManager.RegisterHelper(this);
        }

        private void OnDisable()
        {
            MeshLodManager.UnRegisterHelper(this);
        }

        public void RebindLightMapInfo()
        {
            // Also covers calls made before Start, because OnEnable registers the helper first.
            if (_lod0Renderer == null)
            {
                return;
            }
            _renderer.lightmapIndex = _lod0Renderer.lightmapIndex;
            _renderer.lightmapScaleOffset = _lod0Renderer.lightmapScaleOffset;
        }
    }
}
