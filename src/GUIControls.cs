/*
 * Draws an IMGUI control panel for a ball viewer and swaps the shown ball prefab when the material
 * choice or the ball index changes. Arrow keys and the Previous/Next buttons step one index
 * through four parallel prefab lists, one per material type. CreateNewBall then destroys the
 * shared ball and instantiates the matching prefab with both rotation scripts attached. The panel
 * also writes the shared rotation, shininess and zoom values, moves this object's camera to the
 * zoom height, and sets the shared mouse-rotation flag from the pointer position.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIControls : MonoBehaviour
{

    /// <summary>
    /// Starts at the enum default, Diffuse, so it differs from _CurrentMaterialType on the first
    /// OnGUI pass, and a Specular_Leather ball at index 0 is created then.
    /// </summary>
    private MaterialType _LastMaterialType;
    private MaterialType _CurrentMaterialType = MaterialType.Specular_Leather;
    /// <summary>
    /// Index shared by all four prefab lists; it wraps at the DiffuseList count.
    /// </summary>
    private int _CurrentBallIndex = 0;
    private float _Shininess = 1;
    private float _GUILayoutWidth = 130f;

    /// <summary>
    /// Four parallel lists indexed by _CurrentBallIndex; CreateNewBall picks the list from
    /// _CurrentMaterialType.
    /// </summary>
    public List<GameObject> DiffuseList = new List<GameObject>();
    public List<GameObject> DiffuseLeatherList = new List<GameObject>();
    public List<GameObject> SpecularList = new List<GameObject>();
    public List<GameObject> SpecularLeatherList = new List<GameObject>();

    void Start()
    {
    }

    /// <summary>
    /// Only one arrow is handled per frame; if both go down in the same frame, the right arrow
    /// wins.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            NextBall();
        }
        else if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            PreviousBall();
        }
    }

    /// <summary>
    /// IMGUI calls this several times per frame (layout, repaint and input events), so every write
    /// below to shared state repeats on each call.
    /// </summary>
    void OnGUI()
    {
        GUILayout.BeginArea(new Rect(ZALNEVEX_Main.GUIPanelX, ZALNEVEX_Main.GUIPanelY, ZALNEVEX_Main.GUIPanelWidth, ZALNEVEX_Main.GUIPanelHeight));
        GUILayout.BeginVertical("box");
        GUILayout.Box("Material");
        GUILayout.BeginHorizontal();
        GUILayout.Label("Material");
        // The enum is split into two grid choices, this one (Diffuse or Specular) and the
        // normal-map one below, which are recombined into one value further down.
        int _SelectionIndex_MaterialType = (_CurrentMaterialType == MaterialType.Diffuse || _CurrentMaterialType == MaterialType.Diffuse_Leather) ? 0 : 1;
        _SelectionIndex_MaterialType = GUILayout.SelectionGrid(_SelectionIndex_MaterialType, new string[] { "Diffuse", "Specular" }, 2, GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();
        if (_SelectionIndex_MaterialType == 1)
        {
            GUILayout.BeginHorizontal();
            GUILayout.Label("Shininess");
            // Pushed on every pass while Specular is chosen; the ball needs at least two children,
            // each with a first child carrying a Renderer.
            _Shininess = GUILayout.HorizontalSlider(_Shininess, 0.01f, 1f, GUILayout.Width(_GUILayoutWidth));
            if (ZALNEVEX_Main.Ball != null)
            {
                ZALNEVEX_Main.Ball.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().material.SetFloat("_Shininess", _Shininess);
                ZALNEVEX_Main.Ball.transform.GetChild(1).transform.GetChild(0).GetComponent<Renderer>().material.SetFloat("_Shininess", _Shininess);
            }
            GUILayout.EndHorizontal();
        }

        GUILayout.BeginHorizontal();
        GUILayout.Label("Normal Map");
        int _SelectionIndex_NormalMapType = (_CurrentMaterialType == MaterialType.Diffuse || _CurrentMaterialType == MaterialType.Specular) ? 0 : 1;
        _SelectionIndex_NormalMapType = GUILayout.SelectionGrid(_SelectionIndex_NormalMapType, new string[] { "Soft", "Leather" }, 2, GUILayout.Width(_GUILayoutWidth));
        // Example: Specular (1) with Leather (1) gives Specular_Leather; switching the normal map
        // to Soft (0) gives Specular.
        if (_SelectionIndex_MaterialType == 0)
        {
            if (_SelectionIndex_NormalMapType == 0)
            {
                _CurrentMaterialType = MaterialType.Diffuse;
            }
            else if (_SelectionIndex_NormalMapType == 1)
            {
                _CurrentMaterialType = MaterialType.Diffuse_Leather;
            }
        }
        else
        {
            if (_SelectionIndex_NormalMapType == 0)
            {
                _CurrentMaterialType = MaterialType.Specular;
            }
            else if (_SelectionIndex_NormalMapType == 1)
            {
                _CurrentMaterialType = MaterialType.Specular_Leather;
            }
        }

        // Comparing with the last value creates a ball only when the combination changes, not on
        // every GUI pass.
        if (_LastMaterialType != _CurrentMaterialType)
        {
            _LastMaterialType = _CurrentMaterialType;
            CreateNewBall();
        }
        GUILayout.EndHorizontal();

        GUILayout.Box("AutoRotation");
        GUILayout.BeginHorizontal();
        GUILayout.Label("Auto Rotation");
        ZALNEVEX_Main.AutoRotationAllowed = GUILayout.Toggle(ZALNEVEX_Main.AutoRotationAllowed, string.Empty, GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        // The label rounds for display only; the stored speed keeps its fraction.
        GUILayout.Label(string.Format("Auto Rotation Speed: {0}", Mathf.Round(ZALNEVEX_Main.AutoRotationSpeed)));
        ZALNEVEX_Main.AutoRotationSpeed = GUILayout.HorizontalSlider(ZALNEVEX_Main.AutoRotationSpeed, ZALNEVEX_Main.AutoRotationSpeedMin, ZALNEVEX_Main.AutoRotationSpeedMax, GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();

        GUILayout.Box("Controls");
        GUILayout.BeginHorizontal();
        GUILayout.Label("Rotation");
        GUILayout.Label("LMB + Move", GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUILayout.Label("Zoom");
        GUILayout.Label("Mouse Wheel", GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label(string.Empty);
        ZALNEVEX_Main.Zoom = GUILayout.HorizontalSlider(ZALNEVEX_Main.Zoom, ZALNEVEX_Main.ZoomMin, ZALNEVEX_Main.zoomMax, GUILayout.Width(_GUILayoutWidth));
        // Sets the camera height from the shared zoom on every pass, so this object must carry a
        // Camera component.
        this.gameObject.GetComponent<Camera>().transform.position = new Vector3(this.gameObject.GetComponent<Camera>().transform.position.x, ZALNEVEX_Main.Zoom, this.gameObject.GetComponent<Camera>().transform.position.z);
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change Ball");
        GUILayout.Label("Left/Right Arrow", GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Previous", GUILayout.Width(this._GUILayoutWidth + 14)))
        {
            PreviousBall();
        }
        if (GUILayout.Button("Next", GUILayout.Width(this._GUILayoutWidth + 14)))
        {
            NextBall();
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Prefab Name:");
        string _TextureType = _CurrentMaterialType.ToString();
        // Shows the 1-based index padded to two digits plus the enum name: index 4 with
        // Specular_Leather gives Ball_05_Specular_Leather.
        GUILayout.Label(string.Format("Ball_{0}_{1}", (_CurrentBallIndex + 1).ToString().PadLeft(2, '0'), _TextureType), GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("LOD Level:");
        string _LODLevel = "LOD0";
        // LOD level and triangle count are fixed labels chosen by the 12.6 zoom threshold, not
        // read from the mesh: zoom 13 shows LOD1 and 80.
        if (ZALNEVEX_Main.Zoom >= 12.6f)
        {
            _LODLevel = "LOD1";
        }
        GUILayout.Label(_LODLevel, GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Triangles:");
        string _TriangleCount = "720";
        if (ZALNEVEX_Main.Zoom >= 12.6f)
        {
            _TriangleCount = "80";
        }
        GUILayout.Label(_TriangleCount, GUILayout.Width(_GUILayoutWidth));
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
        GUILayout.EndArea();

        // Compared in GUI coordinates (origin top-left) against the panel's width and height only,
        // so with a 300 by 430 panel a pointer at (200, 100) stops mouse rotation and one at (350,
        // 100) allows it.
        if (Event.current.mousePosition.x < ZALNEVEX_Main.GUIPanelWidth && Event.current.mousePosition.y < ZALNEVEX_Main.GUIPanelHeight)
        {
            // Mouse pointer is over GUI Panel
            ZALNEVEX_Main.MouseRotationAllowed = false;
        }
        else
        {
            // Mouse pointer is NOT over GUI Panel
            ZALNEVEX_Main.MouseRotationAllowed = true;
        }
    }

    /// <summary>
    /// Create next ball
    /// </summary>
    private void NextBall()
    {
        // Past the last index it wraps to 0: with 10 prefabs, index 9 goes to 0.
        this._CurrentBallIndex++;
        if (this.DiffuseList.Count == this._CurrentBallIndex)
        {
            this._CurrentBallIndex = 0;
        }
        CreateNewBall();
    }

    /// <summary>
    /// Create previous ball
    /// </summary>
    private void PreviousBall()
    {
        // Below 0 it wraps to the last index: with 10 prefabs, index 0 goes to 9.
        this._CurrentBallIndex--;
        if (this._CurrentBallIndex < 0)
        {
            this._CurrentBallIndex = this.DiffuseList.Count - 1;
        }
        CreateNewBall();
    }

    /// <summary>
    /// Create new ball (and destroy the current ball)
    /// </summary>
    private void CreateNewBall()
    {
        // If ZALNEVEX_Main.Ball is something, destroy it
        if (ZALNEVEX_Main.Ball != null)
        {
            // Destroy takes effect at the end of the frame, so the old ball stays until then while
            // the shared field already points to the new one.
            Destroy(ZALNEVEX_Main.Ball);
        }

        // All four branches use the same index, so each list must be at least as long as
        // DiffuseList.
        if (this._CurrentMaterialType == MaterialType.Diffuse)
        {
          ZALNEVEX_Main.Ball = Instantiate(this.DiffuseList[_CurrentBallIndex]);
        }
        else if (_CurrentMaterialType == MaterialType.Diffuse_Leather)
        {
            ZALNEVEX_Main.Ball = Instantiate(this.DiffuseLeatherList[_CurrentBallIndex]);
        }
        else if (_CurrentMaterialType == MaterialType.Specular)
        {
            ZALNEVEX_Main.Ball = Instantiate(this.SpecularList[_CurrentBallIndex]);
        }
        else if (this._CurrentMaterialType == MaterialType.Specular_Leather)
        {
            ZALNEVEX_Main.Ball = Instantiate(this.SpecularLeatherList[_CurrentBallIndex]);
        }

        // Add AutoRotation to the new ball
        ZALNEVEX_Main.Ball.AddComponent<AutoRotation>();

        // Add MouseRotation to the new ball
        ZALNEVEX_Main.Ball.AddComponent<MouseRotation>();
    }

    private enum MaterialType
    {
        Diffuse = 0,
        Specular = 1,
        Diffuse_Leather = 2,
        Specular_Leather = 3
    }
}
