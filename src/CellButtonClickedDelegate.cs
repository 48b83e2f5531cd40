/// <summary>
/// Callback signature for a cell button click, passing an AreaManager.Area.
/// </summary>
internal delegate void CellButtonClickedDelegate(AreaManager.Area area);
