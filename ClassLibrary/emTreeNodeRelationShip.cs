namespace ClassLibrary
{
    /// <summary>
    /// 树节点关系常数
    /// </summary>
    public enum emTreeNodeRelationShip
    {
        /// <summary>
        /// 其他-不存在节点关系
        /// </summary>
        Other,
        /// <summary>
        /// 兄弟-平辈
        /// </summary>
        Brother,
        /// <summary>
        /// 表辈(若没有直系亲属，则为旁系)
        /// </summary>
        Cousin,
        /// <summary>
        /// 父亲
        /// </summary>
        Father,
        /// <summary>
        /// 儿子(含领养)
        /// </summary>
        Son,
        /// <summary>
        /// 祖父
        /// </summary>
        Grandfather,
        /// <summary>
        /// 孙子
        /// </summary>
        Grandchild,
        /// <summary>
        /// 长辈
        /// </summary>
        Eldership,
        /// <summary>
        /// 晚辈
        /// </summary>
        Junior,
       /// <summary>
       /// 自己
       /// </summary>
        Self
    }
}
