/*
 * Each frame holds this transform at a fixed height above its parent, facing straight down and
 * turning only with the parent's heading.
 */
using UnityEngine;

public class BlobShadowController : MonoBehaviour {
	//-- Private properties ---
	private Transform mTranform = null;

	private void Start() {
		this.mTranform = this.transform;
	}

	private void Update() {
		this.mTranform.position = this.mTranform.parent.position + Vector3.up * 8.246965f;
		this.mTranform.rotation = Quaternion.LookRotation(-Vector3.up, this.mTranform.parent.forward);
	}
}
