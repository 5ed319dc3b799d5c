/*
 * Holds the icon and title references for one notation row.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NotationRightBottomRow : MonoBehaviour
{
    public Image icon;
    public TMP_Text title;
}
