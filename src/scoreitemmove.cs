[System.Serializable]
public class scoreitemmove : UnityEngine.MonoBehaviour {
    public int speed;
    public UnityEngine.GameObject target;
    public int flg;
    /// <summary>
    /// Units per second, scaled by deltaTime.
    /// </summary>
    public scoreitemmove() => speed = 20;
    public virtual void Start() {
    }
    /// <summary>
    /// Turns only partway toward target each frame (factor deltaTime*5) while moving forward, so
    /// the path curves in. Target must be set first.
    /// </summary>
    public virtual void Update() {
        ((UnityEngine.Component)this).transform.rotation = UnityEngine.Quaternion.Slerp(((UnityEngine.Component)this).transform.rotation, UnityEngine.Quaternion.LookRotation(target.transform.position - ((UnityEngine.Component)this).transform.position), UnityEngine.Time.deltaTime * 5);
        ((UnityEngine.Component)this).transform.position = ((UnityEngine.Component)this).transform.position + ((UnityEngine.Component)this).transform.forward * UnityEngine.Time.deltaTime * (float)speed;
    }
    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider hit) {
        // Compares names, so any object named like target also triggers removal.
        if (((UnityEngine.Object)((UnityEngine.Component)hit).gameObject).name == ((UnityEngine.Object)target).name) {
            yield return new UnityEngine.WaitForSeconds(0.2f);
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }
    }
    public virtual void Main() => target = UnityEngine.GameObject.Find("scoreimg");
}
