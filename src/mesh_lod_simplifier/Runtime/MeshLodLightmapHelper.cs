using UnityEngine;

namespace Plugins.MeshLodSimplifier
{
    [ExecuteInEditMode]
    public class MeshLodLightmapHelper : MonoBehaviour
    {
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset;

        private MeshRenderer _renderer;
        private LODGroup _LodGroup;
        private MeshRenderer _Lod0Renderer;

        public void Start()
        {
            _renderer = GetComponent<MeshRenderer>();
            _LodGroup = GetComponent<LODGroup>();
            _Lod0Renderer = _LodGroup.GetLODs()[0].renderers[0] as MeshRenderer;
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
            if (_Lod0Renderer == null)
            {
                return;
            }
            _renderer.lightmapIndex = _Lod0Renderer.lightmapIndex;
            _renderer.lightmapScaleOffset = _Lod0Renderer.lightmapScaleOffset;
        }
    }
}
