/*
 * Checks that a scene change gives an enabled LOD object's renderer the lightmap index and scale
 * offset of its LOD0 renderer, while a deactivated one keeps the default index of -1.
 */
#:package xunit.v3@3.2.2
#:project ../src/MeshLodSimplifier.csproj
using Plugins.MeshLodSimplifier;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MeshLodLightmapTests
{
    [Fact]
    public void SceneChangeRebindsEnabledLodRenderersToLod0Lightmap()
    {
        var enabled = CreateLodObject();
        var disabled = CreateLodObject();
        // The stub sends OnDisable to the helper added earlier on this object.
        disabled.gameObject.SetActive(false);
        MeshLodManager.RegisterHelper(new MeshLodLightmapHelper());
        SceneManager.SetActiveScene(new());
        Assert.Equal(3, enabled.lightmapIndex);
        Assert.Equal(new Vector4(1, 2, 3, 4), enabled.lightmapScaleOffset);
        Assert.Equal(-1, disabled.lightmapIndex);
    }

    /// <summary>
    /// Returns the LOD object's own renderer rather than lod0, since the assertions read that
    /// renderer.
    /// </summary>
    private static MeshRenderer CreateLodObject()
    {
        var lod0 = new GameObject().AddComponent<MeshRenderer>();
        lod0.lightmapIndex = 3;
        lod0.lightmapScaleOffset = new Vector4(1, 2, 3, 4);
        var lodObject = new GameObject();
        var renderer = lodObject.AddComponent<MeshRenderer>();
        lodObject.AddComponent<LODGroup>().SetLODs(new[] { new LOD { renderers = new Renderer[] { lod0 } } });
        lodObject.AddComponent<MeshLodLightmapHelper>();
        return renderer;
    }
}
