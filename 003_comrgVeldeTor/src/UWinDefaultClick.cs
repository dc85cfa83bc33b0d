namespace com.rg.VeldeTor
{
    /// <summary>
    /// 遮罩层的默认点击处理, 作为 UtilUI.CreateCoverLayer 的 depth 参数传入.
    /// </summary>
    public static class UWinDefaultClick
    {
        /// <summary>
        /// 只拦截点击, 由窗口自己的按钮关闭; 遮罩保持父容器的层级(-1 不另设层级).
        /// </summary>
        public const int CloseWinOnly = -1;
    }
}
