/*
 * Card edition settings built on StandardVer. It adds CarNumWhiteListTimeout under the IC card
 * category, a whole number of minutes from 0 to 30 with default 3, where 0 keeps a plate
 * blacklisted. It also shows the ReadCardType field under TagStr.
 */
using Weighing.Entity;

namespace Weighing.BLL
{
    public class CardVer : StandardVer
    {
        /// <summary>
        /// The dog version type is only passed through to StandardVer.
        /// </summary>
        public CardVer(DogVerType dogVerType) : base(dogVerType) { }

        protected override void AddFieldDefinition()
        {
            this.FieldDefinitionList.Add(new FieldDefinitionEntity
            {
                Description = "当【前一次】出入库交易中使用【车牌】时，此车牌将从黑名单中移除。设置为0时，即使使用车牌称重，此车牌也一直存在于黑名单中。",
                FieldName = "CarNumWhiteListTimeout",
                Category = "IC卡",
                Section = "阀门控制",
                Label = "黑名单解除阀值",
                defaultValue = "3",
                Remark = "单位：分钟",
                ControlType = "NumberInt",
                ValueArea = "0~30"
            });
        }

        protected override void AddShowFieldsView()
        {
            this.ShowFieldsViewList.Add(new ShowFieldsViewEntity { FieldsName = "ReadCardType", LangName = "TagStr" });
        }
    }
}
