/*
 * Tags every child of a UIGrid with a VirtualName and keeps each Name set to that child's grid
 * index. Start adds the tags, and the first Update hooks onReposition, indexes once, then disables
 * itself.
 */
using UnityEngine;

[RequireComponent(typeof(UIGrid))]
public class UIGridAutoIndexer : MonoBehaviour
{
    UIGrid grid_ = null;

    void Start()
    {
        // Grid 안의 컴포넌트마다 고유한 이름으로
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.AddComponent<VirtualName>();
        }
    }

    void Update()
    {
        grid_ = GetComponent<UIGrid>();
        if (grid_ != null)
        {
            grid_.onReposition = OnResposition;
            OnResposition();    // onReposition이 있을지 모르니 넣어준다.
            enabled = false;
        }
    }

    /// <summary>
    /// 주기적으로 Grid 안의 객체들을 인덱스화해준다
    /// </summary>
    public void OnResposition()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i);
            VirtualName vui = child.GetComponent<VirtualName>();

            // Every child must already carry a VirtualName, and Start tags only the children
            // present at that time. Concatenation turns the index into text, e.g. 3 becomes "3".
            vui.Name = string.Empty + grid_.GetIndex(child);
        }
    }
}
