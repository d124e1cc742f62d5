// Stand-in for 2D Toolkit (tk2d): camera, text mesh, sprites and sprite animator as plain
// components that keep the state the game sets, readable by the host and tests.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
    static tk2dCamera live;

    // The camera that woke last; null once it is destroyed, until another wakes.
    public static tk2dCamera Instance { get { return live != null ? live : null; } }

    void Awake() { live = this; }
}

public class tk2dTextMesh : MonoBehaviour
{
    string _text = "";
    Vector3 _scale = new Vector3(1f, 1f, 1f);

    public string text { get { return _text; } set { _text = value; } }
    public Vector3 scale { get { return _scale; } set { _scale = value; } }

    // The real one rebuilds its mesh here; nothing to build without a renderer.
    public void Commit() { }
}

public class tk2dBaseSprite : MonoBehaviour
{
    Color _color = new Color(1f, 1f, 1f, 1f);
    Vector3 _scale = new Vector3(1f, 1f, 1f);

    public Color color { get { return _color; } set { _color = value; } }
    public Vector3 scale { get { return _scale; } set { _scale = value; } }
}

public class tk2dSprite : tk2dBaseSprite
{
    // Name of the sprite last set with SetSprite.
    public string spriteName { get; private set; }

    public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
    Vector2 _dimensions = new Vector2(50f, 50f);

    public Vector2 dimensions { get { return _dimensions; } set { _dimensions = value; } }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    // The clip that plays (or last played): Play() plays it again, Play(name) changes it.
    public string ClipName { get; set; }
    public bool Playing { get; private set; }

    public void Play() { Playing = true; }
    public void Play(string clip) { ClipName = clip; Playing = true; }
    public void PlayFromFrame(int frame) { Playing = true; }
    public void Stop() { Playing = false; }
}
