/*
 * Plain string fields for one shop, joined by the form into a row; Text and Rate are arrays joined
 * with commas.
 */
namespace GetName
{
    /// <summary>
    /// 店铺详细信息
    /// </summary>
    class Userinfo
    {
        public string IsTmall { get; set; }
        public string Ratesum { get; set; }
        public string MatchDescription { get; set; }
        public string ServiceAttitude { get; set; }
        public string DeliverySpeed { get; set; }
        public string[] Text { get; set; }
        public string[] Rate { get; set; }
        public string FavorableRate { get; set; }
    }
}
