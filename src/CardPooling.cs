using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Card sprites (the 52 faces, the back at 52) and the pool of CardItem objects: a hidden card is
/// handed out again before a new one is made.
/// </summary>
public class CardPooling : MonoBehaviour
{
    public static CardPooling Instance;

    public List<Sprite> sprCards;
    public CardItem cardPrefab;

    private List<CardItem> cards = new List<CardItem>();

    void Awake()
    {
        Instance = this;
    }

    public Sprite GetSpriteCardById(int id)
    {
        return sprCards[id];
    }

    public CardItem GetCard(Transform parent)
    {
        CardItem card = cards.FirstOrDefault(a => !a.gameObject.activeSelf);
        if (card == null)
        {
            card = Instantiate(cardPrefab, parent);
            cards.Add(card);
        }
        else
        {
            card.transform.SetParent(parent, false);
        }
        return card;
    }

    public void HideCard(GameObject card)
    {
        card.SetActive(false);
        card.transform.SetParent(transform, false);
    }
}
