// The scene, built in code as Unity would load it from the scene file: GameObjects carrying the project's components.
using TMPro;
using UnityEngine;

static class Scene
{
    public static void Build(string configUrl)
    {
        var title = new GameObject("Title");
        title.AddComponent<TextMeshPro>().text = "Jalvevan";
    }
}
