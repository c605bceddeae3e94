/*
 * Tints every vertex of a UI graphic with a two-colour linear gradient, running either left to
 * right or bottom to top. When the mesh is rebuilt, ModifyMesh finds the graphic's extent along
 * the chosen axis from the vertex stream. It then rewrites each vertex colour in place, using
 * where that vertex sits along the extent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseMeshEffect {
    
    public enum Type
    {
        Vertical, Horizontal
    }

    /// <summary>
    /// Colour reached at the right or top edge, where the interpolation factor is 1.
    /// </summary>
    [SerializeField] private Color32 StartColor = Color.white;
    /// <summary>
    /// Colour kept at the left or bottom edge, where the interpolation factor is 0.
    /// </summary>
    [SerializeField] private Color32 EndColor = Color.black;

    [SerializeField] public Type GradientType;
    /// <summary>
    /// Subtracted from the interpolation factor, so a positive value pulls the gradient toward
    /// StartColor's edge and a negative one toward EndColor's.
    /// </summary>
    [SerializeField, Range(-1.5f, 1.5f)] public float Offset = 0f;

    public override void ModifyMesh(VertexHelper helper) {
        // With no vertices there is no extent to measure, and indexing the stream would fail.
        if (!IsActive() || helper.currentVertCount == 0) {
            return;
        }

        List<UIVertex> vertexList = new List<UIVertex>();
        helper.GetUIVertexStream(vertexList);

        int nCount = vertexList.Count;

        switch (GradientType) {    
            case Type.Horizontal: {
                var leftX = vertexList[0].position.x;
                var rightX = vertexList[0].position.x;

                var x = 0f;

                // Starts from vertex 0 as both the minimum and maximum, then widens them with
                // every other vertex to get the horizontal extent.
                for (int i = nCount - 1; i >= 1; --i) {
                    x = vertexList[i].position.x;

                    if (x > rightX) {
                        rightX = x;
                    }
                    else if (x < leftX) {
                        leftX = x;
                    }
                }

                // Reciprocal of the width, so multiplying turns a position into a 0..1 fraction.
                // Example: leftX -50 and rightX 50 give 0.01, and x 0 maps to 0.5.
                var uiElementWidth = 1 / (rightX - leftX);

                var tempVertex = new UIVertex();

                for (int i = 0; i < helper.currentVertCount; ++i) {
                    helper.PopulateUIVertex(ref tempVertex, i);
                    // Color32.Lerp clamps its factor to 0..1. Continuing the example with Offset
                    // 0.2, x 0 gives 0.3, which is 30% of the way from EndColor to StartColor.
                    tempVertex.color = Color32.Lerp(EndColor, StartColor, ((tempVertex.position.x - leftX) * uiElementWidth) - Offset);
                    helper.SetUIVertex(tempVertex, i);
                }
                break;
            }
            case Type.Vertical: {
                var bottomY = vertexList[0].position.y;
                var topY = vertexList[0].position.y;

                var yPos= 0f;

                // Same min/max scan as the horizontal case, on y instead of x.
                for (int i = nCount - 1; i >= 1; --i) {
                    yPos = vertexList[i].position.y;

                    if (yPos > topY) {
                        topY = yPos;
                    }
                    else if (yPos < bottomY) {
                        bottomY = yPos;
                    }
                }

                var uiElementHeight = 1 / (topY - bottomY);

                var tempVertex = new UIVertex();

                for (int i = 0; i < helper.currentVertCount; ++i) {
                    helper.PopulateUIVertex(ref tempVertex, i);
                    // The bottom edge gets EndColor and the top edge gets StartColor, shifted by
                    // Offset.
                    tempVertex.color = Color32.Lerp(EndColor, StartColor, ((tempVertex.position.y - bottomY) * uiElementHeight) - Offset);
                    helper.SetUIVertex(tempVertex, i);
                }
                break;
            }
        }
    }
}
