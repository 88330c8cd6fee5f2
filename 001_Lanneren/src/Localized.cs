/*
 * Sets its UILabel's text from LocalizationController by group and key whenever Internationalized
 * detects a change of language.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class Localized : Internationalized
{
	public string groupName = string.Empty;
	public string keyWord = string.Empty;

    UILabel label;

    public override void UpdateText()
    {
        label.text = LocalizationController.Instance.GetString(groupName, keyWord);
    }

    protected override void Awake()
    {
        base.Awake();

        label = GetComponent<UILabel>();
    }
}
