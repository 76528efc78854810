/*
 * Pooled effect base that, on activation, places itself or its pooling wrapper relative to a root
 * transform and then shows itself, while deactivation only hides it. OnActivate chooses the root,
 * OnTag applies one of four placement modes, and GetGroundUp drops a point onto the Ground layer.
 * The material subclass skips placement, registers with its controller's material manager in
 * _OnEnable and can hide itself after a fixed lifetime.
 */
using System;
using UnityEngine;

namespace BBEffect 
{
    [Serializable]
    public abstract class ABBEffect : APooledScript
    {
        /// <summary>
        /// When true, the local modes reset localScale to one so that the new parent's scale
        /// applies, and the world modes copy the root's localScale.
        /// </summary>
        [SerializeField]
        protected bool useParentScale = false;
        [SerializeField]
        protected bool useManagerRoot = false;
        [SerializeField]
        protected TransformTag tagType;

        protected override void _OnAwake() { }
        public override void _OnEnable() { }
        public override void _OnDisable() { }

        /// <summary>
        /// The controller's transform is the root when useManagerRoot is set or no root is given;
        /// placement runs before SetActive(true), so the effect is already in position when it
        /// appears.
        /// </summary>
        public virtual void OnActivate(FxController controller, Transform root)
        {
            if(useManagerRoot || root == null)
            { 
                OnTag(controller.transform); 
            }
            else
            { 
                OnTag(root); 
            }
            gameObject.SetActive(true);
        }

        public virtual void OnDeactivate()
        {
            gameObject.SetActive(false);
        }


        // AssistantScript抜きで単独で動く操作についての関連メソッド

        protected virtual void OnTag(Transform root)
        {
            Transform trans = transform;
            // When the effect sits under a PoolObj wrapper, the wrapper is moved instead, so the
            // pooled pair stays together.
            if(transform.parent != null && transform.parent.GetComponent<PoolObj>() != null)
            { 
                trans = transform.parent; 
            }

            switch(tagType)
            {
                case TransformTag.RootLocal:
                    trans.parent = root;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    if(useParentScale) { trans.localScale = Vector3.one; }
                    break;

                // Parents to root but moves to the ground point straight below root.position with
                // identity world rotation; on a ground miss this is root.position itself.
                case TransformTag.RootGroundLocal:
                    Vector3 groundLocalNormal;
                    Vector3 groundLocalPos = GetGroundUp(root.position, out groundLocalNormal);
                    trans.parent = root;
                    trans.position = groundLocalPos;
                    trans.rotation = Quaternion.identity;
                    if(useParentScale) { trans.localScale = Vector3.one; }
                    break;

                // The world modes copy the root's pose once without reparenting, so the effect
                // does not follow the root afterwards.
                case TransformTag.RootWorld:
                    trans.position = root.position;
                    trans.rotation = root.rotation;
                    if(useParentScale) { trans.localScale = root.localScale; }
                    break;

                case TransformTag.RootGroundWorld:
                    Vector3 groundWorldNormal;
                    Vector3 groundWorldPos = GetGroundUp(root.position, out groundWorldNormal);
                    trans.position = groundWorldPos;
                    trans.rotation = root.rotation;
                    if(useParentScale) { trans.localScale = root.localScale; }

                    break;
            }
        }

        private Vector3 GetGroundUp(Vector3 pos, out Vector3 normal)
        {
            RaycastHit hit;
            LayerMask mask = 1 << LayerMask.NameToLayer("Ground");

            // Casts straight down from the root position against the Ground layer only. On a miss
            // the original position is kept and normal is zero.
            if(Physics.Raycast(pos, Vector3.down, out hit, Mathf.Infinity, mask))
            {
                normal = hit.normal;
                return hit.point;
            }

            // 見つからない場合は元の場所を返す
            normal = Vector3.zero;
            return pos;
        }
    }


    /// <summary>
    /// OnActivate here only stores the controller and shows the object; it never calls the base
    /// OnTag placement.
    /// </summary>
    public abstract class ABBEffect_matbase : ABBEffect
    {
        [SerializeField]
        private MatEffLayer layer_;
        public MatEffLayer MatLayer { get { return layer_; } }

        //オブジェクトが自然消滅する場合に指定する
        [SerializeField]
        private float life_time = 0f;

        [SerializeField]
        private FxController controller_ = null;

        public abstract Material[] mats { get; }

        private void _OnLeave()
        {
            OnDeactivate();
        }

        /// <summary>
        /// Registration and the lifetime timer both need a controller with a MatManager, so without
        /// one the effect neither registers nor expires. Invoke looks up _OnLeave by its name
        /// string, so renaming that method stops the timer.
        /// </summary>
        public override void _OnEnable()
        {
            if(controller_ == null) return;
            if(controller_.MatManager == null) return;
            controller_.MatManager.OnAdd(this);

            //有効化する度にタイマーをオンにする
            if(life_time > 0f)
            {
                Invoke("_OnLeave", life_time);
            }
        }
        /// <summary>
        /// CancelInvoke clears every pending Invoke on this component, so an old _OnLeave cannot
        /// fire after a quick disable and re-enable.
        /// </summary>
        public override void _OnDisable()
        {
            if(controller_ == null) return;
            if(controller_.MatManager == null) return;
            controller_.MatManager.OnRemove(this);

            //無効化する度にタイマーをクリアする
            CancelInvoke();
        }

        public override void OnActivate(FxController con, Transform root)
        {
            controller_ = con;
            gameObject.SetActive(true);
        }
    }
}
