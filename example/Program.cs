/*
 * Builds one LOD object per command-line argument, with a LOD0 renderer whose lightmap index comes
 * from that argument, then triggers a scene change and prints each LOD object's own renderer
 * index.
 */
#:project ../src/MeshLodSimplifier.csproj
using Plugins.MeshLodSimplifier;
using UnityEngine;
using UnityEngine.SceneManagement;

var renderers = new List<MeshRenderer>();
foreach (var arg in args)
{
    var lod0 = new GameObject().AddComponent<MeshRenderer>();
    // int.Parse throws a FormatException on a non-numeric argument.
    lod0.lightmapIndex = int.Parse(arg);
    var lodObject = new GameObject();
    renderers.Add(lodObject.AddComponent<MeshRenderer>());
    lodObject.AddComponent<LODGroup>().SetLODs(new[] { new LOD { renderers = new Renderer[] { lod0 } } });
    lodObject.AddComponent<MeshLodLightmapHelper>();
}
SceneManager.SetActiveScene(new());
renderers.ForEach(renderer => Console.WriteLine($"LOD renderer lightmap {renderer.lightmapIndex}"));
