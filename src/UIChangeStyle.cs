/*
 * Once at start, reads the style index from the game config and reskins sprites, texts and objects
 * from the matching configs entry; style 0 or an index past the end of configs changes nothing.
 */
using Sfs2X.Entities.Data;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIChangeStyle : MonoBehaviour
{
    public List<Image> images;
    public List<Text> texts;
    public List<GameObject> gameObjects;

    [Space(20)]
    public List<MSyleItem> configs;

    private void Start() {
        int styleid = 0;
        if (GameConfig.Instance != null) {
            styleid = GameConfig.Instance.gameStyle;
        }

        // Index 0 is the default look, so its configs entry is never applied.
        if (styleid == 0 || configs.Count <= styleid) {
            return;
        }

        MSyleItem config = configs[styleid];
        // An exception, e.g. a config with fewer sprites than images, is swallowed and stops the
        // remaining assignments.
        try {
            for (int i = 0; i < images.Count; i++) {
                images[i].sprite = config.sprites[i];
            }

            for (int i = 0; i < texts.Count; i++) {
                texts[i].text = config.strings[i];
            }

            for (int i = 0; i < gameObjects.Count; i++) {
                // Activates only the object at the style's position, e.g. style 2 keeps
                // gameObjects[2] active.
                gameObjects[i].SetActive(i == styleid);
            }
        } catch {

        }
    }
}

[System.Serializable]
public class MSyleItem {
    public List<Sprite> sprites;
    public List<string> strings;
}
