/*
 * A scheduled job that settles preset card records for the card ids that the order service
 * returns. Execute runs GetCardList under a static lock, so overlapping runs in one process never
 * check cards at the same time, then awaits GetPluginName on the thread pool. GetCardList maps
 * each preset entry's card_id to its card_num and passes the ids to QueryCardStatus. For each
 * returned id it knows, it calls SettlementRecord with the matching weighing record id, or an
 * empty id when none is found.
 */
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Weighing
{
    public class QueryCardJob : ITask
    {
        private static readonly object _lock = new object();
        public async Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                GetCardList();
            }
            //异步start,
            await Task.Run(GetPluginName);
        }
        public void GetCardList() 
        {
            try
            {
                PresetInfo<PresetInfo10Entity> presetInfo = new PresetInfo<PresetInfo10Entity>();
                // ToDictionary throws on a repeated card_id; the catch below then logs it and
                // skips the whole pass.
                Dictionary<string, string> cards = presetInfo
                    .Select.Where(x => x.ID > 0)
                    .ToDictionary(c => c.card_id, c => c.card_num);

                if (cards.Count > 0)
                {
                    String[] cardArry = cards.Keys.ToArray();
                    String[] qCards = order_infoBLL.Instance.QueryCardStatus(cardArry);
                    if (null != qCards && qCards.Count() > 0) {                         
                        foreach (var item in qCards) //车辆已经卡出.
                        {
                            if (cards.ContainsKey(item))
                            {
                                String cardNum = cards[item];
                                // The lookup uses the card number from the map, not the returned
                                // card id.
                                var wi = weight_informationBLL.Instance.GetModelByCardId(cardNum);
                                if (null != wi)
                                {
                                    presetInfo.SettlementRecord(cardNum, wi.id, false);
                                }
                                else
                                {
                                    presetInfo.SettlementRecord(cardNum, string.Empty, false);
                                }
                            }
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询卡状态异常.", ex);
            }


        }

        public string GetPluginName()
        {
            return "查询卡的状态";
        }

        public void OpenForm()
        {
            FormHelper.ShowForm("GoCard");
        }
    }
}
