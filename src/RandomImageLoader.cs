/*
 * Shows one sprite, picked at random from the list, in the image at start. It logs an error and
 * does nothing when the canvas or image is unset or the list is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RandomImageLoader : MonoBehaviour
{
    public Canvas loadingCanvas;   
    public Image displayImage;

    [Header("List of Images")]
    public List<Sprite> images;

    private void Start()
    {
        if (loadingCanvas == null || displayImage == null)
        {
            Debug.LogError("Load canvas or image is null!");
            return;
        }

        if (images == null || images.Count == 0)
        {
            Debug.LogError("Image list is empty!");
            return;
        }

        LoadRandomImage();
    }

    private void LoadRandomImage()
    {
        // The int overload of Random.Range excludes its upper bound, so the index runs from 0 to
        // Count - 1.
        int randomIndex = Random.Range(0, images.Count);
        Sprite randomSprite = images[randomIndex];

        displayImage.sprite = randomSprite;
    }
}
