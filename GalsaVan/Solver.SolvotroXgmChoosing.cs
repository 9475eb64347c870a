/*
 * Sizes plate heat exchanger packs for one candidate model and chooses which configurations to
 * keep. HeatChoose screens m_list[index] by an exclusion list, pressure drop, housing and maximum
 * temperature, then sends it to HeatChooseSolvotroPhe or HeatChooseXgmPhe. Those two size each
 * channel record, add mixed-channel packs when CalcMix is set, and store the candidate list in
 * m_solution. SearchForZero instead returns one best exchanger through SearchXgmPhe or
 * SearchSolvotroPhe. SetDeltaP must run before m_DeltaP is read, SearchForOne swaps m_lambdaP and
 * restores it, and CommonErrors fills maxT and the medium indices that later checks read.
 */
using System;
using System.Collections;
using System.Linq;
using LanguageSwitcher;
using TalveNex;
using Utility;
using PhisicsDependency;
using System.Collections.Generic;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Returns a copy of he holding at most one sized record, or null if none fits. The branch
        /// depends on how many channel records he has. With one record, only TL is sized. With two,
        /// TK is tried first and TL or a mixed pack is the fallback. With three or more, every
        /// present channel and up to two mixed packs compete, and the one needing the fewest plates
        /// wins.
        /// </summary>
        private HotExchanger SearchXgmPhe(ref HotExchanger he, double dT)
        {
            // The empty result is created before any sizing because its CalcMix flag, not he's,
            // decides below whether mixed packs are tried.
            HotExchanger result = CreateHotExchanger(he);
            HotRecord channelHot, channelLow, channel1;
            if (he.Count == 1)
            {
                channel1 = he.GetRecord(Channel.TL);
                // he is passed by ref, so the sizing call may replace the caller's exchanger
                // object, and later calls see that replacement.
                HotRecord record = SimpleChooseTL(channel1, dT, ref he);
                if (record != null)
                    result.AddHotRecord(record);
            }
            else if (he.Count == 2)
            {
                HotRecord record = null, record2 = null;
                channelHot = he.GetRecord(Channel.TK); //Горячий канал
                // The TK channel here goes through SimpleChoose, not SimpleChooseTL. A TK record
                // that fits is accepted at once, and TL is not sized at all.
                record = SimpleChoose(channelHot, dT, ref he);
                if (record != null)
                    result.AddHotRecord(record);
                else
                {
                    channelLow = he.GetRecord(Channel.TL); //Холодный канал
                    record2 = SimpleChooseTL(channelLow, dT, ref he);
                    // The TL record is taken directly only when mixing is off. With mixing on, a
                    // mixed pack is attempted first, and the TL record is kept only as a fallback.
                    if (record2 != null && !result.CalcMix)
                    {
                        result.AddHotRecord(record2);
                    }
                    else
                    {
                        // In this branch the TK sizing already failed, so record is always null
                        // when passed in. MixedForXgm gets only the TL result and both channel
                        // records to work with.
                        HotRecord recordHL = MixedForXgm(he, record2, record, channelLow, channelHot, dT);

                        if (recordHL != null)
                        {
                            // The mixed record is tagged HL so that later code can tell it apart
                            // from a single-channel pack.
                            recordHL.Configure = KitConstant.HL;
                            result.AddHotRecord(recordHL);
                        }
                        else if (record2 != null)
                            result.AddHotRecord(record2);
                    }
                }
            }
            else
            {
                // Holds every record that fits, so that a single fewest-plates comparison can be
                // made across single-channel and mixed packs.
                ArrayList forSort = new ArrayList();

                HotRecord channelHotR = null, channelMiddleR = null, channelLowR = null;
                channelHot = he.GetRecord(Channel.TK); //Горячий канал
                // A channel is sized only if he has a record for it, so a model lacking TK, TM or
                // TL simply contributes fewer candidates.
                if (channelHot != null)
                {
                    channelHotR = SimpleChooseTL(channelHot, dT, ref he);
                    if (channelHotR != null)
                        forSort.Add(channelHotR);
                }
                channel1 = he.GetRecord(Channel.TM); // Второй канал среднего типа
                if (channel1 != null)
                {
                    channelMiddleR = SimpleChooseTL(channel1, dT, ref he);
                    if (channelMiddleR != null)
                        forSort.Add(channelMiddleR);
                }

                channelLow = he.GetRecord(Channel.TL);	//Низкий канал
                if (channelLow != null)
                {
                    channelLowR = SimpleChooseTL(channelLow, dT, ref he);
                    if (channelLowR != null)
                        forSort.Add(channelLowR);
                }
                if (result.CalcMix)
                {
                    // Mixes the low and middle channels. Either result or channel may be null here
                    // if that channel was absent or did not fit. A success is tagged HM and marked
                    // with TL as its first channel type.
                    HotRecord recordHL = MixedForXgm(he, channelLowR, channelMiddleR, channelLow, channel1, dT);
                    if (recordHL != null)
                    {
                        recordHL.Configure = KitConstant.HM;
                        recordHL.ChannelType1 = Channel.TL;
                        forSort.Add(recordHL);
                    }
                    // Mixes the middle and hot channels and tags a success ML. Both mixes are
                    // tried only when result.CalcMix is set.
                    HotRecord recordML = MixedForXgm(he, channelMiddleR, channelHotR, channel1, channelHot, dT);
                    if (recordML != null)
                    {
                        recordML.Configure = KitConstant.ML;
                        forSort.Add(recordML);
                    }
                }
                if (forSort.Count > 0)
                {
                    // Keeps the record with the fewest plates. Because the test is strict, a tie
                    // keeps the earlier record in the order TK, TM, TL, HM, ML. For example,
                    // plates of 40, 36 and 36 for TK, TM and TL pick the TM record.
                    int mp = Int32.MaxValue;
                    HotRecord hr = null;
                    foreach (HotRecord record in forSort)
                    {
                        if (record.plates < mp)
                        {
                            hr = record;
                            mp = hr.plates;
                        }
                    }
                    result.AddHotRecord(hr);
                }
            }

            // An exchanger with no records is reported as null, so callers only need a null check.
            if (result.Count <= 0) return null;
            return result;
        }
        /// <summary>
        /// Sizing entry that first checks pressure drop and housing, then sends XGM and XG names to
        /// the XGM search and all other names to the Solvotro search.
        /// </summary>
        private HotExchanger SearchForZero(
            ref HotExchanger he,
            double dT
            )
        {
            // SetDeltaP stores its outcome in m_DeltaP, and a negative value means the model
            // cannot meet the pressure drop, so sizing is skipped.
            SetDeltaP(ref he);
            if (m_DeltaP < 0) return null;

            if (!CheckForWrapper(he)) return null;
            HotExchanger hexchanger = null;
            // Names in either the XGM or the XG list take the XGM search. Every other name goes to
            // the Solvotro search.
            if (m_xgmNames.IsIn(he.Name) || m_xgNames.IsIn(he.Name))
                hexchanger = SearchXgmPhe(ref he, dT);
            else
                hexchanger = SearchSolvotroPhe(ref he, dT);
            return hexchanger;
        }
        /// <summary>
        /// Sizes every channel record with TinkereSimpleChoose and wraps each success in its own
        /// copy of he. It returns the copy whose record has the fewest channels, or null. All
        /// sizing runs with the plate conductivity set to the AISI_316 value, and the previous
        /// value is restored before returning.
        /// </summary>
        private HotExchanger SearchForOne(
            ref HotExchanger he,
            double dT
            )
        {
            SetDeltaP(ref he);
            // This return comes before m_lambdaP is changed, so no restore is needed on this path.
            if (m_DeltaP < 0) return null;
            // The conductivity used by the sizing calls is swapped for the AISI_316 value and put
            // back at the end of the method.
            double remember = m_lambdaP;
            m_lambdaP = PlaneManager.AISI_316.LambdaP;

            HotRecord channelHot, channelLow, channel1;
            HotExchanger result = null;
            if (he.Count == 1)
            {
                // With a single record, it is fetched by position rather than by channel type, so
                // whatever channel that record is gets sized.
                channel1 = he.GetRecord(0);
                HotRecord record = TinkereSimpleChoose(channel1, dT, ref he);
                if (record != null)
                {
                    result = CreateHotExchanger(he);
                    result.AddHotRecord(record);
                }
            }
            else if (he.Count == 2)
            {
                // The D55 model is sized on its TM and TL records instead of TK and TL.
                if (he.Name == m_dorreviaCollection.D55)
                {
                    channel1 = he.GetRecord(Channel.TM); //Средний канал
                    channelLow = he.GetRecord(Channel.TL); //Холодный канал
                }
                else
                {
                    channel1 = he.GetRecord(Channel.TK); //Горячий канал
                    channelLow = he.GetRecord(Channel.TL); //Холодный канал
                }
                HotRecord record1 = null, record2 = null;
                HotExchanger he1 = null, he2 = null;
                record1 = TinkereSimpleChoose(channel1, dT, ref he);
                if (record1 != null)
                {
                    he1 = CreateHotExchanger(he);
                    he1.AddHotRecord(record1);
                }
                record2 = TinkereSimpleChoose(channelLow, dT, ref he);
                if (record2 != null)
                {
                    he2 = CreateHotExchanger(he);
                    he2.AddHotRecord(record2);
                }
                // A missing record counts as 10000 channels so that it loses every comparison. For
                // example, 12 channels against a missing record yields he1. If both are missing,
                // 10000 < 10000 is false and result stays null. A tie goes to the low channel.
                int channels1 = (record1 == null) ? 10000 : record1.ChannelsCount;
                int channels2 = (record2 == null) ? 10000 : record2.ChannelsCount;
                if (channels1 < channels2)
                {
                    if (channels1 < 10000)
                        result = he1;
                }
                else
                {
                    if (channels2 < 10000)
                        result = he2;
                }
            }
            else
            {
                channelHot = he.GetRecord(Channel.TK); //Горячий канал
                channel1 = he.GetRecord(Channel.TM); //Второй канал среднего типа
                channelLow = he.GetRecord(Channel.TL);	//Низкий канал
                HotRecord record1 = null, record2 = null, record3 = null;
                HotExchanger he1 = null, he2 = null, he3 = null;
                record1 = TinkereSimpleChoose(channelHot, dT, ref he);
                if (record1 != null)
                {
                    he1 = CreateHotExchanger(he);
                    he1.AddHotRecord(record1);
                }
                record2 = TinkereSimpleChoose(channel1, dT, ref he);
                if (record2 != null)
                {
                    he2 = CreateHotExchanger(he);
                    he2.AddHotRecord(record2);
                }
                record3 = TinkereSimpleChoose(channelLow, dT, ref he);
                if (record3 != null)
                {
                    he3 = CreateHotExchanger(he);
                    he3.AddHotRecord(record3);
                }
                int channels1 = (record1 == null) ? 10000 : record1.ChannelsCount;
                int channels2 = (record2 == null) ? 10000 : record2.ChannelsCount;
                int channels3 = (record3 == null) ? 10000 : record3.ChannelsCount;
                // Hot wins only with fewer channels than both others; otherwise middle and low are
                // weighed, low winning a tie.
                if (channels1 < channels2 && channels1 < channels3)
                {
                    if (channels1 < 10000)
                        result = he1;
                }
                else
                {
                    // For example, counts of 20, 15 and 15 fail the hot test, and the middle and
                    // low tie, so the low exchanger he3 is chosen.
                    if (channels2 < channels3)
                    {
                        if (channels2 < 10000)
                            result = he2;
                    }
                    else
                    {
                        if (channels3 < 10000)
                            result = he3;
                    }
                }
            }
            // Restores the conductivity saved above, so later sizing outside this method uses the
            // caller's material value.
            m_lambdaP = remember;
            return result;
        }
        /// <summary>
        /// Sizes a single named channel under the AISI_316 conductivity and returns it wrapped in a
        /// copy of he, or null. Unlike the overload above, it does not call SetDeltaP, so it relies
        /// on m_DeltaP already having been set by the caller.
        /// </summary>
        private HotExchanger SearchForOne(ref HotExchanger he, double dT, Channel channel)
        {
            double remember = m_lambdaP;
            m_lambdaP = PlaneManager.AISI_316.LambdaP;
            HotExchanger result = null;
            HotRecord record = he.GetRecord(channel);
            HotRecord record1 = TinkereSimpleChoose(record, dT, ref he);
            if (record1 != null)
            {
                result = CreateHotExchanger(he);
                result.AddHotRecord(record1);
            }
            m_lambdaP = remember;
            return result;
        }
        /// <summary>
        /// Builds every acceptable configuration for one model into a list and stores it in
        /// m_solution. It returns true when at least one is left. Nozzle velocities are checked
        /// first. Models of type nPTO are then sized per channel and by mixes. Other models go
        /// through SearchForOne. index is passed on to HeatChoose_2x.
        /// </summary>
        private bool HeatChooseSolvotroPhe(HotExchanger hotexchanger, int index)
        {
            ArrayList listHotExchangers = new ArrayList();
            // One temperature difference is computed from the four temperatures and the flow
            // direction and reused for every sizing call below.
            double dT = Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);
            // The nozzle cross-section is pi/4 times the diameter squared. Dividing mass flow by
            // density gives volume flow, and dividing that by area gives velocity. For example, a
            // diameter of 0.1 gives an area of about 0.00785, so a volume flow of 0.02 gives about
            // 2.55 in the same unit system.
            double area1 = Math.PI / 4 * hotexchanger.DyHot1 * hotexchanger.DyHot1;
            double area2 = Math.PI / 4 * hotexchanger.DyCold1 * hotexchanger.DyCold1;
            double V1 = m_G1 / m_RoHot;
            double V2 = m_G2 / m_RoCold;
            double ws1 = V1 / area1;
            double ws2 = V2 / area2;
            // The negated comparisons also reject NaN and infinity, which a zero diameter would
            // produce through division by zero.
            if (!(ws1 <= WmaxHot) || !(ws2 <= WmaxCold)) return false;

            // SolvotroPHE models get separate single-channel packs and mixed packs. All other types
            // are handled as brazed units in the else branch.
            if (hotexchanger.PTOType == HotExchangerPTOType.nPTO)
            {
                HotRecord record, channel1;
                if (hotexchanger.Count == 1)
                {
                    channel1 = hotexchanger.GetRecord(Channel.TL);
                    record = SimpleChooseTL(channel1, dT, ref hotexchanger);
                    if (record != null)
                    {
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(record);
                        listHotExchangers.Add(he);
                        // When m_bK is set, each accepted exchanger also gets a
                        // TechPolyticSolution variant. That variant is added only if
                        // CheckDublicate finds no match in the list, and it receives po by ref, so
                        // it may change it.
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                }
                else if (hotexchanger.Count == 2)
                {
                    channel1 = hotexchanger.GetRecord(Channel.TK); //Горячий канал
                    record = SimpleChooseTL(channel1, dT, ref hotexchanger);
                    if (record != null)
                    {
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(record);
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    HotRecord channelLow = hotexchanger.GetRecord(Channel.TL); //Холодный канал
                    record = SimpleChooseTL(channelLow, dT, ref hotexchanger);
                    if (record != null)
                    {
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(record);
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    if (hotexchanger.CalcMix)
                    {
                        // Both channel counts are capped at the model's maximum for the current
                        // power index. A TK-TL mix is tried only if both capped counts still reach
                        // MinChannels. For example, counts of 150 and 40 with a maximum of 120
                        // become 120 and 40.
                        int maxChannels = hotexchanger.GetMaxChannels(m_nMaxPowerIndex);
                        int channels1 = GetChannels(hotexchanger, channel1);
                        int channels2 = GetChannels(hotexchanger, channelLow);
                        channels1 = Math.Min(channels1, maxChannels);
                        channels2 = Math.Min(channels2, maxChannels);
                        if ((channels1 >= hotexchanger.MinChannels) && (channels2 >= hotexchanger.MinChannels))
                        {
                            record = ChooseTKTM(channel1, channelLow, dT, ref hotexchanger, channels1, channels2, false);
                            if (record != null)
                            {
                                // The mixed record is tagged TKTL before it is wrapped, so the tag
                                // travels with the exchanger and any variant built from it.
                                record.Configure = KitConstant.TKTL;
                                HotExchanger he = CreateHotExchanger(hotexchanger);
                                he.AddHotRecord(record);
                                listHotExchangers.Add(he);
                                if (m_bK)
                                {
                                    HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                                    if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                                    {
                                        listHotExchangers.Add(po);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    channel1 = hotexchanger.GetRecord(Channel.TK); //Горячий канал
                    record = SimpleChooseTL(channel1, dT, ref hotexchanger);
                    if (record != null)
                    {
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(record);
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    HotRecord channelMiddle = hotexchanger.GetRecord(Channel.TM); // Второй канал среднего типа
                    record = SimpleChooseTL(channelMiddle, dT, ref hotexchanger);
                    if (record != null)
                    {
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(record);
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    HotRecord channelLow = hotexchanger.GetRecord(Channel.TL); //Холодный канал
                    record = SimpleChooseTL(channelLow, dT, ref hotexchanger);
                    if (record != null)
                    {
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(record);
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    if (hotexchanger.CalcMix)
                    {
                        // Note the pairing: channels1 is the middle channel, channels2 the hot
                        // channel, and channelsMixVariant the low channel. These raw counts feed
                        // the first two mixes uncapped.
                        int maxChannels = hotexchanger.GetMaxChannels(m_nMaxPowerIndex);
                        int channels1 = GetChannels(hotexchanger, channelMiddle);
                        int channels2 = GetChannels(hotexchanger, channel1);
                        int channelsMixVariant = GetChannels(hotexchanger, channelLow);
                        // A negative middle count with a positive hot count still allows the TK-TM
                        // mix, with maxChannels standing in for the middle side. If the hot count
                        // is not positive, no TK-TM mix is tried.
                        if ((channels1 < 0) && (channels2 > 0))
                        {
                            // No Configure tag is set on this mixed record here, unlike the TK-TL
                            // mix further down.
                            record = ChooseTKTM(channel1, channelMiddle, dT, ref hotexchanger, channels2, maxChannels, false); //Смешивание 1
                            if (record != null)
                            {
                                HotExchanger he = CreateHotExchanger(hotexchanger);
                                he.AddHotRecord(record);
                                listHotExchangers.Add(he);
                                if (m_bK)
                                {
                                    HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                                    if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                                    {
                                        listHotExchangers.Add(po);
                                    }
                                }
                            }
                        }
                        else if ((channels2 > 0) && (channels1 > 0))
                        {
                            // When both counts are positive, the hot and middle sides use their
                            // own computed counts.
                            record = ChooseTKTM(channel1, channelMiddle, dT, ref hotexchanger, channels2, channels1, false); //Смешивание 1
                            if (record != null)
                            {
                                HotExchanger he = CreateHotExchanger(hotexchanger);
                                he.AddHotRecord(record);
                                listHotExchangers.Add(he);
                                if (m_bK)
                                {
                                    HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                                    if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                                    {
                                        listHotExchangers.Add(po);
                                    }
                                }
                            }
                        }
                        // The TM-TL mix needs a positive middle count. A negative low count is
                        // replaced by maxChannels, while a low count of zero is passed through as
                        // zero.
                        if (channels1 > 0)
                        {
                            if (channelsMixVariant < 0)
                            {
                                record = ChooseTMTL(channelMiddle, channelLow, dT, ref hotexchanger, channels1, maxChannels); // Смешивание 2
                                if (record != null)
                                {
                                    HotExchanger he = CreateHotExchanger(hotexchanger);
                                    he.AddHotRecord(record);
                                    listHotExchangers.Add(he);
                                    if (m_bK)
                                    {
                                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                                        {
                                            listHotExchangers.Add(po);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                record = ChooseTMTL(channelMiddle, channelLow, dT, ref hotexchanger, channels1, channelsMixVariant); // Смешивание 2
                                if (record != null)
                                {
                                    HotExchanger he = CreateHotExchanger(hotexchanger);
                                    he.AddHotRecord(record);
                                    listHotExchangers.Add(he);
                                    if (m_bK)
                                    {
                                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                                        {
                                            listHotExchangers.Add(po);
                                        }
                                    }
                                }
                            }
                        }

                        // Capping happens only now, so mixes 1 and 2 above used uncapped counts.
                        // This third mix pairs the hot channel with the low channel under the same
                        // MinChannels rule as the two-channel case.
                        channels2 = Math.Min(channels2, maxChannels);
                        channelsMixVariant = Math.Min(channelsMixVariant, maxChannels);
                        if ((channels2 >= hotexchanger.MinChannels) && (channelsMixVariant >= hotexchanger.MinChannels))
                        {
                            record = ChooseTKTM(channel1, channelLow, dT, ref hotexchanger, channels2, channelsMixVariant, false); // Смешивание 3
                            if (record != null)
                            {
                                record.Configure = KitConstant.TKTL;
                                HotExchanger he = CreateHotExchanger(hotexchanger);
                                he.AddHotRecord(record);
                                listHotExchangers.Add(he);
                                if (m_bK)
                                {
                                    HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                                    if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                                    {
                                        listHotExchangers.Add(po);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
				// For web requests, a load below KitConstant.minZBrazed is raised to that minimum
				// while brazed units are sized. The saved value is written back before leaving
				// this branch.
				double recall = m_dQ;
				if (isWeb && m_dQ < KitConstant.minZBrazed) 
					m_dQ = KitConstant.minZBrazed;
                if (hotexchanger.Count == 1)
                {
                    // With one channel record, the overload that calls SetDeltaP again picks the
                    // best channel itself. With more records, each channel is sized separately
                    // below and every success is offered.
                    HotExchanger he = SearchForOne(ref hotexchanger, dT);
                    if (he != null)
                    {
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            // Unlike the Solvotro branch, brazed variants from TechPolyticSolution
                            // are added without a duplicate check.
                            if (po != null)
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                }
                else if (hotexchanger.Count == 2)
                {
                    HotExchanger he;
                    if (hotexchanger.Name == m_dorreviaCollection.D55)
                        he = SearchForOne(ref hotexchanger, dT, Channel.TM); //Средний канал
                    else
                        he = SearchForOne(ref hotexchanger, dT, Channel.TK); //Горячий канал
                    if (he != null)
                    {
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if (po != null)
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    // The low channel is always offered as a second, independent candidate, and
                    // each call swaps and restores m_lambdaP on its own.
                    he = SearchForOne(ref hotexchanger, dT, Channel.TL); //Холодный канал
                    if (he != null)
                    {
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if (po != null)
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                }
                else
                {
                    HotExchanger he = SearchForOne(ref hotexchanger, dT, Channel.TK); //Горячий канал
                    if (he != null)
                    {
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if (po != null)
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    he = SearchForOne(ref hotexchanger, dT, Channel.TM); //Средний канал
                    if (he != null)
                    {
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if (po != null)
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                    he = SearchForOne(ref hotexchanger, dT, Channel.TL); //Холодный канал
                    if (he != null)
                    {
                        listHotExchangers.Add(he);
                        if (m_bK)
                        {
                            HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                            if (po != null)
                            {
                                listHotExchangers.Add(po);
                            }
                        }
                    }
                }
				// Restores the load before any later step can read m_dQ.
				m_dQ = recall;
            }

            // When m_2x is set, HeatChoose_2x receives the list by ref and may add to or change it
            // before filtering.
            if (m_2x)
                HeatChoose_2x(index, ref listHotExchangers);

            // With m_TechPolitic set, CuttingTech produces the stored solution from the list.
            // Otherwise the list is stored as built.
            if (m_TechPolitic)
                m_solution = CuttingTech(listHotExchangers);
            else
                m_solution = listHotExchangers;

            // The result only says whether m_solution is non-empty. Callers read the candidates
            // from m_solution.
            return (m_solution.Count > 0);
        }
        /// <summary>
        /// Same as the Solvotro path for XGM models, including the nozzle velocity check. Mixed
        /// packs here come from MixedForXgm, and no doubled variants are added.
        /// </summary>
        private bool HeatChooseXgmPhe(HotExchanger hotexchanger)
        {
            ArrayList listHotExchangers = new ArrayList();
            // The nozzle velocity check below uses the same formulas and limits as
            // HeatChooseSolvotroPhe.
            double dT = Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);
            double area1 = Math.PI / 4 * hotexchanger.DyHot1 * hotexchanger.DyHot1;
            double area2 = Math.PI / 4 * hotexchanger.DyCold1 * hotexchanger.DyCold1;
            double V1 = m_G1 / m_RoHot;
            double V2 = m_G2 / m_RoCold;
            double ws1 = V1 / area1;
            double ws2 = V2 / area2;
            if (!(ws1 <= WmaxHot) || !(ws2 <= WmaxCold)) return false;
            HotRecord record, channel1, channelHot;
            if (hotexchanger.Count == 1)
            {
                channel1 = hotexchanger.GetRecord(Channel.TL);
                // Every single-channel pack in this path is sized with SimpleChooseTL, including
                // TK and TM.
                record = SimpleChooseTL(channel1, dT, ref hotexchanger);
                if (record != null)
                {
                    HotExchanger he = CreateHotExchanger(hotexchanger);
                    he.AddHotRecord(record);
                    listHotExchangers.Add(he);
                    if (m_bK)
                    {
                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                        {
                            listHotExchangers.Add(po);
                        }
                    }

                }
            }
            else if (hotexchanger.Count == 2)
            {
                channelHot = hotexchanger.GetRecord(Channel.TK); //Горячий канал
                HotRecord record1 = SimpleChooseTL(channelHot, dT, ref hotexchanger);
                if (record1 != null)
                {
                    HotExchanger he = CreateHotExchanger(hotexchanger);
                    he.AddHotRecord(record1);
                    listHotExchangers.Add(he);
                    if (m_bK)
                    {
                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                        {
                            listHotExchangers.Add(po);
                        }
                    }
                }
                channel1 = hotexchanger.GetRecord(Channel.TL); //Холодный канал
                HotRecord record2 = SimpleChooseTL(channel1, dT, ref hotexchanger);
                if (record2 != null)
                {
                    HotExchanger he = CreateHotExchanger(hotexchanger);
                    he.AddHotRecord(record2);
                    listHotExchangers.Add(he);
                    if (m_bK)
                    {
                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                        {
                            listHotExchangers.Add(po);
                        }
                    }
                }
                if (hotexchanger.CalcMix)
                {
                    // The mix is fed the TL result and the TK result, either of which may be null,
                    // plus both channel records.
                    HotRecord recordHL = MixedForXgm(hotexchanger, record2, record1, channel1, channelHot, dT);
                    if (recordHL != null)
                    {
                        recordHL.Configure = KitConstant.HL;
                        // Mixed packs are added without a TechPolyticSolution variant, even when
                        // m_bK is set.
                        HotExchanger re = CreateHotExchanger(hotexchanger);
                        re.AddHotRecord(recordHL);
                        listHotExchangers.Add(re);
                    }
                }
            }
            else
            {
                channelHot = hotexchanger.GetRecord(Channel.TK); //Горячий канал
                HotRecord record1 = SimpleChooseTL(channelHot, dT, ref hotexchanger);
                if (record1 != null)
                {
                    HotExchanger he = CreateHotExchanger(hotexchanger);
                    he.AddHotRecord(record1);
                    listHotExchangers.Add(he);
                    if (m_bK)
                    {
                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                        {
                            listHotExchangers.Add(po);
                        }
                    }
                }
                HotRecord channelMiddle = hotexchanger.GetRecord(Channel.TM); //Второй канал среднего типа
                HotRecord record2 = SimpleChooseTL(channelMiddle, dT, ref hotexchanger);
                if (record2 != null)
                {
                    HotExchanger he = CreateHotExchanger(hotexchanger);
                    he.AddHotRecord(record2);
                    listHotExchangers.Add(he);
                    if (m_bK)
                    {
                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                        {
                            listHotExchangers.Add(po);
                        }
                    }
                }
                channel1 = hotexchanger.GetRecord(Channel.TL);	//Низкий канал
                HotRecord record3 = SimpleChooseTL(channel1, dT, ref hotexchanger);
                if (record3 != null)
                {
                    HotExchanger he = CreateHotExchanger(hotexchanger);
                    he.AddHotRecord(record3);
                    listHotExchangers.Add(he);
                    if (m_bK)
                    {
                        HotExchanger po = TechPolyticSolution(hotexchanger, he, dT);
                        if ((po != null) && (CheckDublicate(listHotExchangers, ref po) == false))
                        {
                            listHotExchangers.Add(po);
                        }
                    }
                }

                if (hotexchanger.CalcMix)
                {
                    // Low and middle mix, tagged HM with TL as its first channel type. This
                    // matches the three-channel mix in SearchXgmPhe.
                    HotRecord recordHL = MixedForXgm(hotexchanger, record3, record2, channel1, channelMiddle, dT);
                    if (recordHL != null)
                    {
                        recordHL.Configure = KitConstant.HM;
                        recordHL.ChannelType1 = Channel.TL;
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(recordHL);
                        listHotExchangers.Add(he);
                    }
                    // Middle and hot mix, tagged ML. Both mixes may receive null results for
                    // channels that did not fit.
                    HotRecord recordML = MixedForXgm(hotexchanger, record2, record1, channelMiddle, channelHot, dT);
                    if (recordML != null)
                    {
                        recordML.Configure = KitConstant.ML;
                        HotExchanger he = CreateHotExchanger(hotexchanger);
                        he.AddHotRecord(recordML);
                        listHotExchangers.Add(he);
                    }
                }
            }
            // Unlike the Solvotro path, HeatChoose_2x is not called, so no doubled variants reach
            // the filter.
            if (m_TechPolitic)
                m_solution = CuttingTech(listHotExchangers);
            else
                m_solution = listHotExchangers;

            return (m_solution.Count > 0);
        }
        /// <summary>
        /// Public entry for sizing the model at m_list[index]. It returns false when the model is
        /// excluded or fails a screening check. Otherwise it returns the selected path's result,
        /// which leaves the candidates in m_solution. maxT must already have been set, as
        /// CommonErrors does, before this runs.
        /// </summary>
        public bool HeatChoose(int index)
        {
            HotExchanger hotexchanger = (HotExchanger)m_list[index];
            // The exclusion match compares the model's ToString text exactly. FirstOrDefault
            // yields null when nothing matches, so only a listed model is skipped.
            if (m_ExcludeList != null && m_ExcludeList.FirstOrDefault(s => s == hotexchanger.ToString()) != null) return false;

            // m_DeltaP is refreshed for this model before it is tested. A negative value rejects
            // the model before the housing and temperature checks.
            SetDeltaP(ref hotexchanger);
            if (m_DeltaP < 0)
            {
                return false;
            }

            if (!CheckForWrapper(hotexchanger)) return false;
			if(!CheckForMaxT(hotexchanger, maxT)) return false;
            // Runs only for models that passed every screening check, before either sizing path
            // starts.
            SetupMultyPlayer(hotexchanger);

            // Only m_xgmNames go to the XGM path here. The XG names that SearchForZero sends to
            // the XGM search follow the Solvotro path.
            if (!m_xgmNames.IsIn(hotexchanger.Name))
                return HeatChooseSolvotroPhe(hotexchanger, index);
            else
                return HeatChooseXgmPhe(hotexchanger);
        }
        /// <summary>
        /// Validates a CalculateParameters request and adds an entry to ErrorDictionary under the
        /// offending parameter's name for each problem. Along the way it stores parsed values in
        /// fields: maxT, plateThicknessIndex, the medium indices and the mixture percentages. Later
        /// sizing reads these fields, so they hold whatever was parsed even when errors were
        /// recorded.
        /// </summary>
        private void CommonErrors(CalculateParameters OL, ref Dictionary<string, string> ErrorDictionary)
        {
            MeasureErrorCheck(OL.QMeasureID, "QMeasureID", "Единицы измерения мощности заданы не корректно", ref ErrorDictionary);
            MeasureErrorCheck(OL.GMeasureID, "GMeasureID", "Единицы измерения расхода заданы не корректно", ref ErrorDictionary);
            MeasureErrorCheck(OL.RMeasureID, "RMeasureID", "Единицы измерения давления заданы не корректно", ref ErrorDictionary);
            // maxT is kept for HeatChoose, which rejects models through CheckForMaxT.
            maxT = ParseDoubleParameter(OL.T, "T", "_Максимальная температура задана не корректно", ref ErrorDictionary);
            MaterialGuidErrorCheck(OL.PlateMaterialID, "PlateMaterialID", "Материал пластин задан не корректно", ref ErrorDictionary);
            MaterialGuidErrorCheck(OL.GasketMaterialID, "GasketMaterialID", "Материал прокладок задан не корректно", ref ErrorDictionary);
            GasketTemperatureCheck(OL, ref ErrorDictionary);
            double P = ParseDoubleParameter(OL.P, "P", "Расчетное давление задано не корректно", ref ErrorDictionary);
            // The design pressure is mapped to a power index, which must fall inside
            // KitConstant.KitMaxPower. Otherwise a translated pressure error is recorded under
            // "P".
            int pi = GetMaxPowerIndex(P);
            if (pi < 0 || pi >= KitConstant.KitMaxPower.Length)
                ErrorDictionary.Add("P", m_languageSwitcher.Translate("err", "Расчетное давление задано не корректно"));
            plateThicknessIndex = ParseIntParameter(OL.PlateThicknessIndex, "PlateThicknessIndex", "Индекс толщины пластины задан не корректно", ref ErrorDictionary);
            ShellHotIndex = ParseIntParameter(OL.MediumHotIndex, "MediumHotIndex", "Индекс среды по горячей стороне задан не корректно", ref ErrorDictionary);
            ShellColdIndex = ParseIntParameter(OL.MediumColdIndex, "MediumColdIndex", "Индекс среды по холодной стороне задан не корректно", ref ErrorDictionary);
            // The hot medium index must address an entry in m_manager. Only a valid index goes on
            // to the percentage check.
            if (ShellHotIndex < 0 || ShellHotIndex >= m_manager.Count)
            {
                ErrorDictionary.Add("MediumHotIndex", "Индекс среды по горячей стороне задан не корректно");
            }
            else
            {
                PrimaryFeature PF = m_manager[m_ShellHotIndex];
                // Only mixed media carry a percentage. It must lie within MinProc..MaxProc
                // inclusive. For example, with limits 10 and 60, a value of 70 records an error,
                // while 10 and 60 both pass.
                if (PF.Mixed)
                {
                    ShellHotProc = ParseIntParameter(OL.PercentHot, "PercentHot", "Процентное содержание по горячей стороне задано не корректно", ref ErrorDictionary);
                    if ((PF.MinProc > ShellHotProc) || (PF.MaxProc < ShellHotProc))
                        ErrorDictionary.Add("PercentHot", "Процентное содержание по горячей стороне задано не корректно");
                }
            }
            if (ShellColdIndex < 0 || ShellColdIndex >= m_manager.Count)
            {
                ErrorDictionary.Add("MediumColdIndex", "Индекс среды по холодной стороне задан не корректно");
                // Returning here keeps the m_manager lookup below from running with an
                // out-of-range cold index.
                return;
            }
            PrimaryFeature PFC = m_manager[m_ShellColdIndex];
            // The cold side uses the same inclusive percentage rule as the hot side, with the
            // bounds of its own medium.
            if (PFC.Mixed)
            {
                ShellColdProc = ParseIntParameter(OL.PercentCold, "PercentCold", "Процентное содержание по холодной стороне задано не корректно", ref ErrorDictionary);
                if ((PFC.MinProc > ShellColdProc) || (PFC.MaxProc < ShellColdProc))
                    ErrorDictionary.Add("PercentCold", "Процентное содержание по холодной стороне задано не корректно");
            }
        }
    }
}
