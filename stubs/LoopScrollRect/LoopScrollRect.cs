// Working replacement for the LoopScrollRect list asset: cells are clones of a prefab under the
// content, each told its index with SendMessage("Load", index); every cell is built (no recycling).
namespace UnityEngine.UI
{
    public abstract class LoopScrollRect : ScrollRect
    {
        public GameObject prefab;
        public int totalCount;

        public void RefillCells(int offset = 0)
        {
            foreach (Transform cell in content)
            {
                cell.gameObject.SetActive(false);
                Object.Destroy(cell.gameObject);
            }
            for (int i = offset; i < totalCount; i++)
            {
                GameObject cell = Object.Instantiate(prefab, content);
                cell.SetActive(true);
                cell.SendMessage("Load", i);
            }
        }

        public void Load(int count)
        {
            totalCount = count;
            RefillCells(0);
        }
    }

    public class LoopVerticalScrollRect : LoopScrollRect { }
}
