/*
 * Scrolls a mesh's texture sideways by shifting the x of every UV. It either moves smoothly at
 * offsetSpeed per second or steps by jumpOffset once every jumpTime seconds. The reverse flag
 * flips the direction, and stopped freezes it.
 */
using UnityEngine;

public class SideArrowMover : MonoBehaviour {
    public float offsetSpeed = 0.5f;
    public bool stopped = false;

    [HideInInspector]
    public bool jumping = false;
    [HideInInspector]
    public float jumpTime = 0.5f;
    [HideInInspector]
    public float jumpOffset = 0.4f;
    public bool reverse;

    private float timePassed;
    private Mesh mesh;

    private float globalDelta;
    void Start() {
        init();
    }

    public void init() {
        mesh = GetComponent<MeshFilter>().mesh;
    }

    void Update() {
        // The mesh is only set by init, so nothing moves until Start or an external init call has
        // run.
        if (stopped || mesh == null) return;

        if (jumping) {
            timePassed += Time.deltaTime;

            if (timePassed >= jumpTime) {
                moveUV(jumpOffset);
                // Resetting to zero drops any overshoot past jumpTime.
                timePassed = 0;
            }
        } else {
            float delta = offsetSpeed * Time.deltaTime;
            moveUV(delta);
        }

    }

    void moveUV(float delta) {
        float d = delta;
        if(reverse) {
            d = -d;
        }

        // globalDelta keeps only the fraction of the total shift. When it passes a whole number,
        // that whole part is taken off the next shift. For example, at 0.9 plus 0.2 it becomes
        // 1.1; on the next step of 0.2, intPart is 1, so x moves by -0.8 rather than 0.2, which
        // keeps the coordinates bounded.
        float intPart = (int)globalDelta;
        globalDelta -= intPart;
        globalDelta += delta;

        if (reverse) {
            d += intPart;
        } else {
            d -= intPart;
        }

        Vector2[] uvs = mesh.uv;

        for (int i = 0; i < uvs.Length; i++)
            uvs[i].x -= d;

        // mesh.uv returns a copy, so the edited array must be assigned back.
        mesh.uv = uvs;
    }
}
