// Stand-in for the EnhancedScroller asset, a small replacement written from this project's
// callers: it lays out no screen, but asks its delegate for the cells and recycles their views as
// the asset does. Not the asset's code.
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
    }

    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public class EnhancedScroller : MonoBehaviour
    {
        private readonly Dictionary<EnhancedScrollerCellView, EnhancedScrollerCellView> prefabs = new Dictionary<EnhancedScrollerCellView, EnhancedScrollerCellView>();
        private readonly List<EnhancedScrollerCellView> recycled = new List<EnhancedScrollerCellView>();

        public IEnhancedScrollerDelegate Delegate { get; set; }

        /// <summary>The views shown, in data order, and their sizes.</summary>
        public List<EnhancedScrollerCellView> CellViews { get; } = new List<EnhancedScrollerCellView>();
        public List<float> CellViewSizes { get; } = new List<float>();

        public void ReloadData()
        {
            recycled.AddRange(CellViews);
            CellViews.Clear();
            CellViewSizes.Clear();
            var count = Delegate.GetNumberOfCells(this);
            for (var dataIndex = 0; dataIndex < count; dataIndex++)
            {
                CellViewSizes.Add(Delegate.GetCellViewSize(this, dataIndex));
                CellViews.Add(Delegate.GetCellView(this, dataIndex, dataIndex));
            }
        }

        /// <summary>A recycled view made from this prefab, else a new one.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            var view = recycled.Find(v => prefabs[v] == cellPrefab);
            if (view != null)
            {
                recycled.Remove(view);
                return view;
            }
            view = Object.Instantiate(cellPrefab);
            prefabs[view] = cellPrefab;
            return view;
        }
    }
}
