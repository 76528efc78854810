/*
 * Plays a box-opening animation on tweenObj. The scale and rotation tweens restart from the
 * beginning while infoObj is hidden, and TweeenFinishFunc shows infoObj again. Awake caches the
 * starting scale so that every play and every disable restores it.
 */
using UnityEngine;

public class UIBoxOpenController : MonoBehaviour
{
    [SerializeField]
    private GameObject infoObj;
    [SerializeField]
    private GameObject tweenObj;

    private Vector3 oriScale;

    private TweenScale tweenScale;
    private TweenRotation tweenRotate;

    void Awake()
    {
        oriScale = tweenObj.transform.localScale;
        tweenScale = tweenObj.GetComponent<TweenScale>();
        tweenRotate = tweenObj.GetComponent<TweenRotation>();
    }
    
    public void RotateImage()
    {
        tweenScale.value = oriScale;
        infoObj.SetActive(false);
        
        tweenScale.ResetToBeginning();
        tweenScale.enabled = true;

        tweenRotate.ResetToBeginning();
        tweenRotate.enabled = true;
    }

    void OnDisable()
    {
        // Restoring the scale and hiding the info here means the next enable starts from the
        // resting state.
        tweenScale.value = oriScale;
        infoObj.SetActive(false);
    }

    public void TweeenFinishFunc()
    {
        infoObj.SetActive(true);
    }
}
