/*
 * Steers this object toward a target found by name, turning gradually and moving forward at speed
 * each frame, then destroys itself 0.2 seconds after touching that target.
 */
using UnityEngine;

[System.Serializable]
public class scoreitemmove : MonoBehaviour {
    public int speed;
    public GameObject target;
    public int flg;
    public scoreitemmove() => speed = 20;
    public virtual void Start() {
    }
    public virtual void Update() {
        // Slerp with t = deltaTime * 5 closes part of the remaining angle each frame: at 60 fps, t
        // ≈ 0.083, so about 8%.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Time.deltaTime * 5);
        transform.position = transform.position + transform.forward * Time.deltaTime * speed;
    }
    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider hit) {
        if (hit.gameObject.name == target.name) {
            yield return new WaitForSeconds(0.2f);
            Object.Destroy(gameObject);
        }
    }
    public virtual void Main() => target = GameObject.Find("scoreimg");
}
