/*
 * Builds one child UI image for each sprite in icons on Awake, parenting each new object under
 * this one and assigning its sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class IconPreview : MonoBehaviour {

    public Sprite[] icons;

    GameObject icon;

	// Use this for initialization
	void Awake () {
        for(int i =0; i < icons.Length; i++)
        {
            // Each pass overwrites the icon field, so after the loop it holds only the last
            // created object, named "icon" plus its index.
            icon = new GameObject("icon" + i);
            icon.transform.SetParent(gameObject.transform);
            icon.AddComponent<RectTransform>();
            icon.AddComponent<Image>();
            icon.GetComponent<Image>().sprite = icons[i];
        }
	}

    private void Update()
    {

    }
}
