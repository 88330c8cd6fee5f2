// Part of the example host: prints what a player would see, as text: the active panels, labels,
// sprites and textures of the UI, with the paths that the commands name.
using System;
using UnityEngine;

public static class Screen2Text
{
    public static void Print()
    {
        Console.WriteLine("--- screen (t=" + Time.time.ToString("F1") + ", timeScale=" + Time.timeScale + ")");
        foreach (GameObject root in EngineHost.Roots)
        {
            if (root.GetComponent<UIRoot>() == null && root.activeInHierarchy)
            {
                Camera camera = root.GetComponent<Camera>();
                float heading = root.transform.eulerAngles.y;
                Console.WriteLine(root.name + " at " + root.transform.position + (camera != null ? ", size " + camera.orthographicSize : "")
                    + (heading != 0f ? ", heading " + heading.ToString("F0") : ""));
            }
            Print(root.transform, false);
        }
    }

    // aHidden: the nearest panel above is at alpha 0, so what it draws is not shown
    private static void Print(Transform aTransform, bool aHidden)
    {
        UIPanel panel = aTransform.GetComponent<UIPanel>();
        if (!aTransform.gameObject.activeInHierarchy)
        {
            return;
        }
        // A panel at alpha 0 shows nothing of its own; a panel below it draws by its own alpha
        bool isHidden = panel != null ? panel.alpha == 0f : aHidden;
        if (!isHidden)
        {
            string path = EngineHost.Path(aTransform.gameObject);
            UILabel label = aTransform.GetComponent<UILabel>();
            UISprite sprite = aTransform.GetComponent<UISprite>();
            if (panel != null)
            {
                Console.WriteLine("[" + path + "]");
            }
            if (label != null && label.enabled && label.text.Length > 0)
            {
                Console.WriteLine("  " + path + ": " + label.text.Replace("\n", " / "));
            }
            if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
            {
                Console.WriteLine("  " + path + " <" + sprite.spriteName + ">");
            }
            Texture image = aTransform.GetComponent<UITexture>()?.mainTexture;
            if (image != null)
            {
                Console.WriteLine("  " + path + " <" + image.name + " " + image.width + "x" + image.height + ">");
            }
            Collider collider = aTransform.GetComponent<Collider>();
            if (collider != null && collider.enabled && label == null)
            {
                // What takes input: click, press, hover or drag it by this path.
                Console.WriteLine("  " + path + " (input)");
            }
            GUITexture texture = aTransform.GetComponent<GUITexture>();
            if (texture != null && texture.enabled)
            {
                Console.WriteLine("  " + path + " (shown)");
            }
        }
        foreach (Transform child in aTransform)
        {
            Print(child, isHidden);
        }
    }
}
