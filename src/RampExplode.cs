/*
 * Turns a ramp into a breakable obstacle: the first collision with a CAR-tagged object starts a
 * timed chain that swaps the intact mesh for two broken meshes in turn, then parks the ramp at a
 * fixed position with its collider set to a trigger. The didHit flag lets only the first hit start
 * the chain. OnGameStart cancels pending steps and restores the intact state.
 */
using UnityEngine;

public class RampExplode : LevelDynamicObject
{
    public GameObject mesh;

    public GameObject meshBroken1;

    public GameObject meshBroken2;

    public float delayToExplode = 0.5f;

    bool didHit = false;

    public static float delayToBroken1 = 0.2f;

    public static float delayToBroken2 = 0.2f;

    Collider2D col;

    public override void Awake()
    {
        base.Awake();
        // Prefers a box collider and falls back to a polygon collider.
        col = GetComponent<BoxCollider2D>();
        if (col == null)
            col = GetComponent<PolygonCollider2D>();      
    }

    void OnCollisionEnter2D(Collision2D __c)
    {
        if (__c.transform.CompareTag("CAR"))
            HitByCar();

    }

    public override void OnGameStart()
    {
        // Cancels pending break steps first, so a chain started in the previous run cannot fire
        // after this reset.
        CancelInvoke();
        base.OnGameStart();
        didHit = false;
        col.isTrigger = false;
        rb.isKinematic = true;
        mesh.SetActive(true);
        meshBroken1.SetActive(false);
        meshBroken2.SetActive(false);
    }

    public override void RemoveFromGame()
    {
        base.RemoveFromGame();
    }



    void HitByCar()
    {
        if (!didHit)
        {
            didHit = true;
            CancelInvoke("VisualBreak");
            // With the default 0.5, the first break step fires 0.1 seconds after the hit.
            Invoke("VisualBreak", delayToExplode - 0.4f);
        }
    }

    void VisualBreak()
    {
        mesh.SetActive(false);
        meshBroken1.SetActive(true);
        CancelInvoke("VisualBreak2");
        // Each stage schedules the next, so the chain runs VisualBreak, then VisualBreak2, then
        // VisualBreak3.
        Invoke("VisualBreak2", delayToBroken1);

    }

    void VisualBreak2()
    {
        meshBroken1.SetActive(false);
        meshBroken2.SetActive(true);
        CancelInvoke("VisualBreak3");
        Invoke("VisualBreak3", delayToBroken2);
    }

    void VisualBreak3()
    {
        CancelInvoke();
        tr.position = new Vector2(-2400, -500);
        // As a trigger the parked ramp no longer blocks cars, until OnGameStart turns the trigger
        // off again.
        col.isTrigger = true;
        rb.isKinematic = true;

        mesh.SetActive(false);
        meshBroken1.SetActive(false);
        meshBroken2.SetActive(false);
    }





}
