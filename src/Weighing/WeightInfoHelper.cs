/*
 * Evaluates user-defined field formulas over a weighing record held as a field-name dictionary and
 * writes each result back under its field name. Formulas come from FieldDefinitionBLL for the
 * SmartReceiving pound type and reference fields as [name]. A formula runs only once no pending
 * formula still produces a field it reads, so dependencies resolve over repeated passes. Values
 * are substituted as text, evaluated with DataTable.Compute, then clamped, rounded and stepped.
 * The entity overload converts the entity to a dictionary, runs the same routine and copies the
 * values back onto its properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    public class WeightInfoHelper
    {
        public WeightInfoHelper()
        {
        }


        /// <summary>
        /// 处理数据定义公式
        /// </summary>
        /// <param name="dicWeightInfo"></param>
        public static void CalculateFormula(Dictionary<string, object> dicWeightInfo)
        {
            // A null or empty dictionary returns with nothing computed.
            if (dicWeightInfo == null || dicWeightInfo.Count < 1)
            {
                return;
            }
            try
            {
                bool isCarInBill = true;
                // With the key absent the record counts as car-in-bill; any other value, null
                // included, that is not "true" in any letter case makes it false.
                if (dicWeightInfo.ContainsKey(nameof(Weighing.Entity.weight_informationEntity.is_car_in_bill_name)))
                {
                    if (dicWeightInfo[nameof(Weighing.Entity.weight_informationEntity.is_car_in_bill_name)]?.ToString().ToLower() != StringBoolEnum.TRUE.ToString().ToLower())
                    {
                        isCarInBill = false;
                    }
                }

                //维护公式列表
                List<FieldDefinitionEntity> formulaList = new List<FieldDefinitionEntity>();

                foreach (var item in FieldDefinitionBLL.Instance.GetList(PoundTypes.SmartReceiving, false))
                {
                    if (item.is_UsingFormula && !string.IsNullOrWhiteSpace(item.Formula))
                    {
                        formulaList.Add(item);
                    }
                }

                // One DataTable serves only as the expression evaluator for every formula.
                DataTable dt = new DataTable();
                while (formulaList.Any())
                {
                    //处理不符合条件的，根据被使用完的信息，重置
                    int count2 = 0;
                    // Deferred query, so it reflects removals made earlier in the same pass. A
                    // formula reading any pending field, its own included, waits.
                    IEnumerable<string> allFormulaNameFrom = formulaList.Select(x => x.FieldName);
                    for (int i = 0; i < formulaList.Count; i++)
                    {
                        var item = formulaList[i];
                        var Formula = item.Formula.Trim();
                        IEnumerable<string> formulaVariables = CalculateFormulaVariableList(item.Formula);
                        //处理开单和不开单条件
                        bool isNextCheckFormula = true;
                        // && binds tighter than ||: the formula is dropped unevaluated when it is
                        // limited to 仅开票 and the record is not car-in-bill, or limited to 仅磅单 and
                        // it is; its field keeps its current value.
                        if (item.FormulaLimit == CarInBillEnum.仅开票.ToString() && !isCarInBill || item.FormulaLimit == CarInBillEnum.仅磅单.ToString() && isCarInBill)
                        {
                            isNextCheckFormula = false;
                        }
                        if (!isNextCheckFormula)
                        {
                            formulaList.Remove(item);
                            count2++;
                            // Removing the item shifts later items left, so i steps back to visit
                            // the item that moved into this slot.
                            i--;
                            continue;
                        }
                        // Example: A = [B]*2 and B = [net]+1. If A comes first, it is skipped
                        // while B is pending; B is then evaluated, and the next pass computes A
                        // from the new B.
                        if (formulaVariables.Intersect(allFormulaNameFrom).Any())
                        {
                            continue;
                        }
                        //替换公式中的数值
                        foreach (var key in formulaVariables)
                        {
                            if (dicWeightInfo.ContainsKey(key ?? string.Empty))
                            {
                                var value = dicWeightInfo[key]?.ToString();
                                if (string.IsNullOrWhiteSpace(value))
                                {
                                    // A blank value leaves the [key] token in the text, which is
                                    // passed to Compute as is.
                                    continue;
                                }
                                Formula = Formula.Replace($"[{key}]", value);
                            }
                            else
                            {
                                // Nulling the formula makes CalculateExpressions return null, so
                                // the field is not written, though the item is still removed
                                // below.
                                Formula = null;
                                LogHelper.Error($"公式中{key}字段，在信息集合中不存在,公式集合：{JsonExt.SerializeObject(dicWeightInfo)}");
                                break;
                            }

                        }
                        //计算表达式
                        object result = CalculateExpressions(dt, Formula);
                        // Removed whether or not a result came back, so a failed formula is never
                        // retried.
                        formulaList.Remove(item);
                        count2++;
                        i--;
                        //处理取值
                        if (result != null)
                        {
                            var resultDouble = result.ToDouble();
                            double? minValue = item.MinValue?.ToNullableDouble();
                            double? maxValue = item.MaxValue?.ToNullableDouble();
                            int? digits = item.Digits?.ToNullableInt32();
                            // Min is applied before max, so if min exceeds max the result ends at
                            // max. For example, 5 with min 10 and max 8 gives 8.
                            if (minValue.HasValue && resultDouble < minValue.Value)
                            {
                                resultDouble = minValue.Value;
                            }
                            if (maxValue.HasValue && resultDouble > maxValue.Value)
                            {
                                resultDouble = maxValue.Value;
                            }
                            if (digits != null)
                            {
                                // Digits from 0 to 15 use Math.Round, which by default rounds
                                // halves to even. Digits from -9 to -1 round to tens: -2 gives
                                // 100, and 1234 becomes Math.Round(12.34) × 100 = 1200. Any other
                                // value skips rounding.
                                if (digits >= 0 && digits <= 15)
                                {
                                    resultDouble = Math.Round(resultDouble, digits.Value);
                                }
                                else if (digits < 0 && digits > -10)
                                {
                                    //最大支持10的-10次幂
                                    int chengfa = (int)Math.Pow(10, Math.Abs(digits.Value));
                                    //类似除法再乘法运算实现将数字变成整数再*10的负折幂数，借用round方法四舍五入。
                                    resultDouble = Math.Round((resultDouble / chengfa), 0) * chengfa;
                                }
                            }
                            // Rounds up to a multiple of the division value after the rounding
                            // above. For example, 1234 with 50 gives Ceiling(24.68) × 50 = 1250.
                            if (item.DivisionValue > 0)
                            {
                                resultDouble = Math.Ceiling(resultDouble / item.DivisionValue) * item.DivisionValue;
                            }
                            // Stored as a double whatever type the field held before.
                            dicWeightInfo[item.FieldName] = resultDouble;
                        }
                    }
                    // A pass that removes nothing means every remaining formula waits on another
                    // pending one. Stopping here prevents an endless loop.
                    if (count2 < 1)
                    {
                        LogHelper.Error($"内存中仍有公式，但本次循环未取出一个公式：{JsonExt.SerializeObject(formulaList)}");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends all remaining formula work, while results already written
                // stay in the dictionary.
                LogHelper.Error($"公式计算报错：{ex.Message},公式集合：{JsonExt.SerializeObject(dicWeightInfo)}");
            }
        }

        /// <summary>
        /// 处理数据定义公式
        /// </summary>
        /// <param name="weightEntity"></param>
        public static void CalculateFormula(weight_informationEntity weightEntity)
        {
            if (weightEntity != null)
            {
                var weightInfo = weightEntity.ToObjectDictionary();
                CalculateFormula(weightInfo);
                //变量替换
                try
                {
                    var propertyInfo = weightEntity.GetType().GetProperties();
                    foreach (var property in propertyInfo)
                    {
                        // A result stored as a double may not fit a property of another type, and
                        // a missing key throws. Either way the copy stops, the error is logged,
                        // and properties set before it keep their new values.
                        property.SetValue(weightEntity, weightInfo[property.Name]);
                    }
                }
                catch (Exception EX)
                {
                    LogHelper.Error($"公式计算报错：{EX.Message},公式集合：{JsonExt.SerializeObject(weightEntity)}");
                }

            }
        }

        /// <summary>
        /// 提取计算公式中的变量
        /// </summary>
        /// <param name="formula"></param>
        private static IEnumerable<string> CalculateFormulaVariableList(string formula)
        {
            // A blank formula yields an empty array, so the formula has no variables.
            string[] result = new string[0];
            formula = formula.Trim();
            if (!string.IsNullOrWhiteSpace(formula))
            {
                // Takes the words enclosed by '[' and ']' as variable names; these same names are
                // replaced as "[name]" during substitution.
                result = BaseTypeExt.ExtractPairSignWords(formula, '[', ']');
            }
            return result;
        }

        /// <summary>
        /// 提取计算公式中的变量
        /// </summary>
        /// <param name="formulas"></param>
        private static IEnumerable<string> CalculateFormulaVariableList(IEnumerable<string> formulas)
        {
            // Null or blank entries are skipped, and names from all formulas are concatenated with
            // duplicates kept.
            List<string> result = new List<string>();
            if (formulas != null && formulas.Any())
            {
                foreach (var item in formulas)
                {
                    if (item != null && !string.IsNullOrWhiteSpace(item.Trim()))
                    {
                        result.AddRange(BaseTypeExt.ExtractPairSignWords(item, '[', ']'));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 计算表达式
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="expression"></param>
        private static object CalculateExpressions(DataTable dt, string expression)
        {
            object result = null;
            if (dt != null && !string.IsNullOrWhiteSpace(expression))
            {
                try
                {
                    // Compute with a null filter evaluates the text as a standalone expression; by
                    // this point the field values are already substituted in as literals.
                    result = dt.Compute(expression, null);
                }
                catch (Exception)
                {
                    // The exception is swallowed and null is returned, so the caller leaves the
                    // field unchanged.
                    LogHelper.Error($"表达式计算报错：{expression}");
                }
            }
            return result;
        }

    }
}
