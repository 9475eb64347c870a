/*
 * Builds XML option dictionaries for a web client: a root element with one child element per
 * option list, each child carrying a "default" attribute and <item id value> children. The
 * two-argument GetCommonDictionary and GetWebApiDictionary emit the same full set of lists and
 * differ only in how the Solver is loaded. The overload that takes a CalculationType always emits
 * the wrapper, plane, T and P lists, then only the lists for that type. Assortment lists go
 * through AddAssortments; the rest are built inline from constant arrays, the feature manager and
 * the solver's exchanger and monoblock lists.
 */
using System.Linq;
using System.Xml;
using Utility;
using GalsaVan;
using TalveNex;
using PhisicsDependency;

namespace HotExchager_Solver
{
    /// <summary>
    /// Stateless: each public method creates its own Solver, managers and XmlDocument on every call
    /// and returns the new document.
    /// </summary>
    public class WebDictionary
    {
        /// <summary>
        /// Returns an &lt;item&gt; element that is not yet attached to the tree; the caller must
        /// append it to a list element. The id is unique only within its own list, and what it
        /// means (array position, running number or guid) depends on the list.
        /// </summary>
        static XmlNode CreateItem(XmlDocument doc, string id, string value)
        {
            XmlElement item = doc.CreateElement("item");
            XmlAttribute attr;

            attr = doc.CreateAttribute("id");
            attr.Value = id;
            item.Attributes.Append(attr);

            attr = doc.CreateAttribute("value");
            attr.Value = value;
            item.Attributes.Append(attr);

            return item;
        }

        /// <summary>
        /// Appends one list element, named by manager.fieldName, to root, with manager.defaultGuid
        /// as its default. typeNode and attr are reassigned only inside this method because they
        /// are passed by value, so the caller's variables keep their values. The order of calls
        /// sets the order of the elements under root.
        /// </summary>
        static void AddAssortments(XmlNode typeNode, XmlAttribute attr, XmlNode root, XmlDocument doc, AssortmentManager manager)
        {
            typeNode = doc.CreateElement(manager.fieldName);
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = manager.defaultGuid;
            typeNode.Attributes.Append(attr);

            // Items follow the manager's enumeration order; each uses the assortment guid as its
            // id and the name as its value.
            foreach (Assortment ass in manager)
            {
                typeNode.AppendChild(CreateItem(doc, ass.guid.ToString(), ass.name));
            }
        }

        public static XmlDocument GetCommonDictionary(USER_ROL ur, string connectionString)
        {
            #region 
            
            // The role and the connection string are set before AddWebList, and HotExchangerList
            // and the monoblocks are read only after that call.
            Solver solver = new Solver();
            solver.userRol = ur;
            solver.connectionToDbString = connectionString;
            solver.AddWebList();

            // One counter i serves as loop index and running id across all lists, so each section
            // below either resets it or deliberately continues from its last value.
            int i;
            XmlNode typeNode = null;
            XmlAttribute attr = null;

            XmlDocument doc = new XmlDocument();

            XmlNode root = doc.CreateElement("root");
            
            // Root is attached before anything else; each list is appended in the order built
            // below, which becomes the element order in the output.
            doc.AppendChild(root);

            // Eight assortment lists come first in the output, in the order of these calls.
            AddAssortments(typeNode, attr, root, doc, new QMeasureManager());
            AddAssortments(typeNode, attr, root, doc, new GMeasureManager(1));
            AddAssortments(typeNode, attr, root, doc, new RMeasureManager(1));
            AddAssortments(typeNode, attr, root, doc, new WrapperManager());
            AddAssortments(typeNode, attr, root, doc, new PlaneManager(true));
            AddAssortments(typeNode, attr, root, doc, new AimManager());
            AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
            AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

            // AddMediumWeb is called on this manager before the MediaType loop and the
            // AirMediaType section, so both see the manager after that addition.
            PhisicFeatureManager featuresManager = new PhisicFeatureManager();

            //Добавляем смешанные фичи (с несколькими веществами, по сути это просто группировка)            
            featuresManager.AddMediumWeb();

            //Типы сред
            typeNode = doc.CreateElement("MediaType");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            // The default is the water feature's guid. Items in this list use feature guids as
            // ids, the same kind of value as this default.
            attr.Value = featuresManager.water.guid;
            typeNode.Attributes.Append(attr);

            foreach (PrimaryFeature feat in featuresManager)
            {
                typeNode.AppendChild(CreateItem(doc, feat.guid, feat.Name));
            }
            
            //Тип схемы включения
            typeNode = doc.CreateElement("FlowDirection");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            // FlowDirection has a single item with id "0", the same value as its default.
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            typeNode.AppendChild(CreateItem(doc, "0", "Противоток"));

            //Температура греющей среды
            typeNode = doc.CreateElement("T");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            // Default "5" is an id, meaning the sixth position in MaxT, not a temperature. Item
            // ids are array positions and item values are the temperatures.
            attr.Value = "5";
            typeNode.Attributes.Append(attr);

            int[] tempVals = WebKitTemperature.MaxT;
            for (i = 0; i < tempVals.Length; ++i)
            {   
                typeNode.AppendChild(CreateItem(doc, i.ToString(), tempVals[i].ToString()));
            }

            //Наибольшае давление
            typeNode = doc.CreateElement("P");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            // Default "1" is the second position in E_comm_KitMaxPower, again by index and not by
            // value.
            attr.Value = "1";
            typeNode.Attributes.Append(attr);

            int[] PowerVals = KitConstant.E_comm_KitMaxPower;
            for (i = 0; i < PowerVals.Length; ++i)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), PowerVals[i].ToString()));
            }

            //тип ПТО
            typeNode = doc.CreateElement("PtoType");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "1";
            typeNode.Attributes.Append(attr);

            // PtoType ids do not reset between the two loops. If WebCustomeSet has 3 entries, they
            // take ids 0 to 2, the first exchanger takes id 3, the next takes 4, and so on.
            i = 0;
            foreach (string el in Utility.KitConstant.WebCustomeSet)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), el));
                ++i;
            }

            foreach (HotExchanger el in solver.HotExchangerList)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), el.displayName));
                ++i;
            }

            //значения ПТО по типу индикса
            typeNode = doc.CreateElement("PtoTypeVal");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            // PtoTypeVal lists the same exchangers with ids starting at 0. Exchanger k therefore
            // has id k here but k plus the length of WebCustomeSet in PtoType.
            for (i = 0; i < solver.HotExchangerList.Count; ++i)
            {
                HotExchanger he = solver.HotExchangerList[i] as HotExchanger;

                typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
            }
            
            //двухстадийная схема США 
            typeNode = doc.CreateElement("2stepList");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "1";
            typeNode.Attributes.Append(attr);

            // 2stepList numbers items the same way as PtoType: the CustomeGVSset entries come
            // first, and the exchanger ids continue after them.
            string[] dt = Utility.KitConstant.CustomeGVSset;

            i = 0;
            foreach (string el in dt)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), el));
                ++i;
            }

            foreach (HotExchanger el in solver.HotExchangerList)
            {
               typeNode.AppendChild(CreateItem(doc, i.ToString(), el.displayName));
                ++i;
            }

            //моноблоки
            typeNode = doc.CreateElement("monoList");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            // The three fixed search-scope entries take ids 0 to 2, so monoblock k gets id k+3.
            // For example, the first monoblock has id 3.
            i = 0;

            typeNode.AppendChild(CreateItem(doc, i.ToString(), "Искать среди всех типов")); ++i;
            typeNode.AppendChild(CreateItem(doc, i.ToString(), "Искать среди резьбовых ПТО")); ++i;
            typeNode.AppendChild(CreateItem(doc, i.ToString(), "Искать среди фланцевых ПТО")); ++i;


            // count is kept for reuse when monoListVal is built below.
            int count = solver.monoblockCount;
            for (int k = 0; k < count; ++k)
            {
                HotExchanger he = solver.GetMonoblock(k);
                typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
                ++i;
            }

            //типы сред (греющая для воздушных печей)
            typeNode = doc.CreateElement("AirMediaType");
            root.AppendChild(typeNode);
            
            // The default is the guid of combine feature 0, read before the loop, so this section
            // expects CombineCount to be at least one.
            var feat1 = featuresManager.GetCombineFeature(0);
            
            attr = doc.CreateAttribute("default");
            attr.Value = ((PrimaryFeature)feat1).guid;
            typeNode.Attributes.Append(attr);

            // Ids here are feature guids, not positions. Each feature is cast to PrimaryFeature to
            // read its guid and Name.
            for(i = 0; i < featuresManager.CombineCount; ++i)
            {
                var feat = featuresManager.GetCombineFeature(i);
                typeNode.AppendChild(CreateItem(doc, ((PrimaryFeature)feat).guid, ((PrimaryFeature)feat).Name));
            }

            //моноблоки (список по индексу)
            typeNode = doc.CreateElement("monoListVal");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            // monoListVal ids start at 0. Monoblock k has id k here but id k+3 in monoList.
            for (i = 0; i < count; ++i)
            {
                HotExchanger he = solver.GetMonoblock(i);
                typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
            }

            return doc;
            #endregion
        }

        /// <summary>
        /// Produces the same lists, ids and defaults as the two-argument GetCommonDictionary. The
        /// solver gets only the connection string, with no user role, and is loaded by AddWebAPI
        /// instead of AddWebList. The exchanger and monoblock lists below are read after that call.
        /// </summary>
        public static XmlDocument GetWebApiDictionary(string connectionString)
        {
            #region 
            Solver solver = new Solver();

            solver.connectionToDbString = connectionString;
            // AddWebAPI runs before HotExchangerList and the monoblocks are read below.
            solver.AddWebAPI();
            
            int i;
            XmlNode typeNode = null;
            XmlAttribute attr = null;

            XmlDocument doc = new XmlDocument();

            XmlNode root = doc.CreateElement("root");

            doc.AppendChild(root);

            // Same eight assortment lists, in the same order as in GetCommonDictionary.
            AddAssortments(typeNode, attr, root, doc, new QMeasureManager());
            AddAssortments(typeNode, attr, root, doc, new GMeasureManager(1));
            AddAssortments(typeNode, attr, root, doc, new RMeasureManager(1));
            AddAssortments(typeNode, attr, root, doc, new WrapperManager());
            AddAssortments(typeNode, attr, root, doc, new PlaneManager(true));
            AddAssortments(typeNode, attr, root, doc, new AimManager());
            AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
            AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

            PhisicFeatureManager featuresManager = new PhisicFeatureManager();

            //Добавляем смешанные фичи (с несколькими веществами, по сути это просто группировка)            
            featuresManager.AddMediumWeb();

            //Типы сред
            typeNode = doc.CreateElement("MediaType");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            // The default is the water feature's guid, matched against guid item ids.
            attr.Value = featuresManager.water.guid;
            typeNode.Attributes.Append(attr);

            foreach (PrimaryFeature feat in featuresManager)
            {
                typeNode.AppendChild(CreateItem(doc, feat.guid, feat.Name));
            }

            //Тип схемы включения
            typeNode = doc.CreateElement("FlowDirection");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            typeNode.AppendChild(CreateItem(doc, "0", "Противоток"));

            //Температура греющей среды
            typeNode = doc.CreateElement("T");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "5";
            typeNode.Attributes.Append(attr);

            int[] tempVals = WebKitTemperature.MaxT;
            for (i = 0; i < tempVals.Length; ++i)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), tempVals[i].ToString()));
            }

            //Наибольшае давление
            typeNode = doc.CreateElement("P");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "1";
            typeNode.Attributes.Append(attr);

            int[] PowerVals = KitConstant.E_comm_KitMaxPower;
            for (i = 0; i < PowerVals.Length; ++i)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), PowerVals[i].ToString()));
            }

            //тип ПТО
            typeNode = doc.CreateElement("PtoType");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "1";
            typeNode.Attributes.Append(attr);

            // Running ids as in GetCommonDictionary: the exchangers continue after the
            // WebCustomeSet entries.
            i = 0;
            foreach (string el in Utility.KitConstant.WebCustomeSet)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), el));
                ++i;
            }

            foreach (HotExchanger el in solver.HotExchangerList)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), el.displayName));
                ++i;
            }

            //значения ПТО по типу индикса
            typeNode = doc.CreateElement("PtoTypeVal");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            // Exchanger ids restart at 0 here, unlike in PtoType.
            for (i = 0; i < solver.HotExchangerList.Count; ++i)
            {
                HotExchanger he = solver.HotExchangerList[i] as HotExchanger;

                typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
            }

            //двухстадийная схема США 
            typeNode = doc.CreateElement("2stepList");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "1";
            typeNode.Attributes.Append(attr);

            string[] dt = Utility.KitConstant.CustomeGVSset;

            i = 0;
            foreach (string el in dt)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), el));
                ++i;
            }

            foreach (HotExchanger el in solver.HotExchangerList)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), el.displayName));
                ++i;
            }

            //моноблоки
            typeNode = doc.CreateElement("monoList");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            // Three fixed entries at ids 0 to 2, followed by monoblocks from id 3.
            i = 0;

            typeNode.AppendChild(CreateItem(doc, i.ToString(), "Искать среди всех типов")); ++i;
            typeNode.AppendChild(CreateItem(doc, i.ToString(), "Искать среди резьбовых ПТО")); ++i;
            typeNode.AppendChild(CreateItem(doc, i.ToString(), "Искать среди фланцевых ПТО")); ++i;


            int count = solver.monoblockCount;
            for (int k = 0; k < count; ++k)
            {
                HotExchanger he = solver.GetMonoblock(k);
                typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
                ++i;
            }

            //типы сред (греющая для воздушных печей)
            typeNode = doc.CreateElement("AirMediaType");
            root.AppendChild(typeNode);

            // Combine feature 0 is read before the loop, so at least one combine feature is
            // expected.
            var feat1 = featuresManager.GetCombineFeature(0);

            attr = doc.CreateAttribute("default");
            attr.Value = ((PrimaryFeature)feat1).guid;
            typeNode.Attributes.Append(attr);

            for (i = 0; i < featuresManager.CombineCount; ++i)
            {
                var feat = featuresManager.GetCombineFeature(i);
                typeNode.AppendChild(CreateItem(doc, ((PrimaryFeature)feat).guid, ((PrimaryFeature)feat).Name));
            }

            //моноблоки (список по индексу)
            typeNode = doc.CreateElement("monoListVal");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "0";
            typeNode.Attributes.Append(attr);

            // Same monoblocks as in monoList, but with ids starting at 0.
            for (i = 0; i < count; ++i)
            {
                HotExchanger he = solver.GetMonoblock(i);
                typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
            }

            return doc;
#endregion
        }

        /// <summary>
        /// Emits the wrapper, plane, T and P lists for every calculation type, then one branch adds
        /// the lists that type needs. Heater, and any type that matches no branch, gets only those
        /// four lists.
        /// </summary>
        public static XmlDocument GetCommonDictionary(USER_ROL ur, CalculationType enCalculationType, string connectionString)
        {
            #region 
            Solver solver = new Solver();
            solver.userRol = ur;
            solver.connectionToDbString = connectionString;
            solver.AddWebList();

            int i;
            XmlNode typeNode = null;
            XmlAttribute attr = null;

            XmlDocument doc = new XmlDocument();

            XmlNode root = doc.CreateElement("root");
            
            doc.AppendChild(root);

            // These lists come first for every type. In the branches, the remaining assortments
            // therefore follow T and P, an element order that differs from the other two methods.
            AddAssortments(typeNode, attr, root, doc, new WrapperManager());
            AddAssortments(typeNode, attr, root, doc, new PlaneManager(true));

            //Температура греющей среды
            typeNode = doc.CreateElement("T");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "5";
            typeNode.Attributes.Append(attr);

            // The T and P lists match the other methods: positional ids, with defaults "5" and
            // "1".
            int[] tempVals = WebKitTemperature.MaxT;
            for (i = 0; i < tempVals.Length; ++i)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), tempVals[i].ToString()));
            }

            //Наибольшае давление
            typeNode = doc.CreateElement("P");
            root.AppendChild(typeNode);

            attr = doc.CreateAttribute("default");
            attr.Value = "1";
            typeNode.Attributes.Append(attr);

            int[] PowerVals = KitConstant.E_comm_KitMaxPower;
            for (i = 0; i < PowerVals.Length; ++i)
            {
                typeNode.AppendChild(CreateItem(doc, i.ToString(), PowerVals[i].ToString()));
            }

            // Standard liquid-liquid emits everything the full dictionary does except PtoTypeVal,
            // 2stepList, monoList, AirMediaType and monoListVal.
            if(enCalculationType == CalculationType.Standart_Liquid_Liquid)
            {
                AddAssortments(typeNode, attr, root, doc, new QMeasureManager());
                AddAssortments(typeNode, attr, root, doc, new GMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new RMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new AimManager());
                AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
                AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

                // Each branch creates its own feature manager and calls AddMediumWeb before the
                // MediaType loop, so the medium lists match the other methods.
                PhisicFeatureManager featuresManager = new PhisicFeatureManager();

                //Добавляем смешанные фичи (с несколькими веществами, по сути это просто группировка)            
                featuresManager.AddMediumWeb();

                //Типы сред
                typeNode = doc.CreateElement("MediaType");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = featuresManager.water.guid;
                typeNode.Attributes.Append(attr);

                foreach (PrimaryFeature feat in featuresManager)
                {
                    typeNode.AppendChild(CreateItem(doc, feat.guid, feat.Name));
                }

                //Тип схемы включения
                typeNode = doc.CreateElement("FlowDirection");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                typeNode.AppendChild(CreateItem(doc, "0", "Противоток"));

                //тип ПТО
                typeNode = doc.CreateElement("PtoType");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "1";
                typeNode.Attributes.Append(attr);

                // PtoType ids run on from the WebCustomeSet entries into the exchangers, with no
                // reset.
                i = 0;
                foreach (string el in Utility.KitConstant.WebCustomeSet)
                {
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), el));
                    ++i;
                }

                foreach (HotExchanger el in solver.HotExchangerList)
                {
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), el.displayName));
                    ++i;
                }
            }
            else if(enCalculationType == CalculationType.Validate_Liquid_Liquid)
            {
                // This branch keeps only the G measure among the measure lists. It uses
                // PtoTypeVal, with ids from 0, instead of PtoType, so exchanger ids are plain list
                // positions.
                AddAssortments(typeNode, attr, root, doc, new GMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
                AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

                PhisicFeatureManager featuresManager = new PhisicFeatureManager();

                //Добавляем смешанные фичи (с несколькими веществами, по сути это просто группировка)            
                featuresManager.AddMediumWeb();

                //Типы сред
                typeNode = doc.CreateElement("MediaType");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = featuresManager.water.guid;
                typeNode.Attributes.Append(attr);

                foreach (PrimaryFeature feat in featuresManager)
                {
                    typeNode.AppendChild(CreateItem(doc, feat.guid, feat.Name));
                }

                //Тип схемы включения
                typeNode = doc.CreateElement("FlowDirection");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                typeNode.AppendChild(CreateItem(doc, "0", "Противоток"));

                //значения ПТО по типу индикса
                typeNode = doc.CreateElement("PtoTypeVal");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                // Exchanger k has id k.
                for (i = 0; i < solver.HotExchangerList.Count; ++i)
                {
                    HotExchanger he = solver.HotExchangerList[i] as HotExchanger;

                    typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
                }
            }
            else if (enCalculationType == CalculationType.Validate_Liquid_Liquid_plus)
            {
                // Built like the previous branch, but with the Q measure list in place of G.
                AddAssortments(typeNode, attr, root, doc, new QMeasureManager());
                AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
                AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

                PhisicFeatureManager featuresManager = new PhisicFeatureManager();

                //Добавляем смешанные фичи (с несколькими веществами, по сути это просто группировка)            
                featuresManager.AddMediumWeb();

                //Типы сред
                typeNode = doc.CreateElement("MediaType");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = featuresManager.water.guid;
                typeNode.Attributes.Append(attr);

                foreach (PrimaryFeature feat in featuresManager)
                {
                    typeNode.AppendChild(CreateItem(doc, feat.guid, feat.Name));
                }

                //Тип схемы включения
                typeNode = doc.CreateElement("FlowDirection");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                typeNode.AppendChild(CreateItem(doc, "0", "Противоток"));

                //значения ПТО по типу индикса
                typeNode = doc.CreateElement("PtoTypeVal");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                for (i = 0; i < solver.HotExchangerList.Count; ++i)
                {
                    HotExchanger he = solver.HotExchangerList[i] as HotExchanger;

                    typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
                }
            }
            else if (enCalculationType == CalculationType.Standart_Steam_Liquid)
            {
                // Steam-liquid emits the same lists as standard liquid-liquid without the Aim
                // assortment, and adds AirMediaType.
                AddAssortments(typeNode, attr, root, doc, new QMeasureManager());
                AddAssortments(typeNode, attr, root, doc, new GMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new RMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
                AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

                PhisicFeatureManager featuresManager = new PhisicFeatureManager();

                //Добавляем смешанные фичи (с несколькими веществами, по сути это просто группировка)            
                featuresManager.AddMediumWeb();

                //Типы сред
                typeNode = doc.CreateElement("MediaType");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = featuresManager.water.guid;
                typeNode.Attributes.Append(attr);

                foreach (PrimaryFeature feat in featuresManager)
                {
                    typeNode.AppendChild(CreateItem(doc, feat.guid, feat.Name));
                }

                //Тип схемы включения
                typeNode = doc.CreateElement("FlowDirection");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                typeNode.AppendChild(CreateItem(doc, "0", "Противоток"));

                //тип ПТО
                typeNode = doc.CreateElement("PtoType");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "1";
                typeNode.Attributes.Append(attr);

                i = 0;
                foreach (string el in Utility.KitConstant.WebCustomeSet)
                {
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), el));
                    ++i;
                }

                foreach (HotExchanger el in solver.HotExchangerList)
                {
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), el.displayName));
                    ++i;
                }

                //типы сред (греющая для воздушных печей)
                typeNode = doc.CreateElement("AirMediaType");

                root.AppendChild(typeNode);

                // Combine feature 0 supplies the default and is read before the loop, so at least
                // one combine feature must exist.
                var feat1 = featuresManager.GetCombineFeature(0);

                attr = doc.CreateAttribute("default");
                attr.Value = ((PrimaryFeature)feat1).guid;
                typeNode.Attributes.Append(attr);

                for (i = 0; i < featuresManager.CombineCount; ++i)
                {
                    var feat = featuresManager.GetCombineFeature(i);
                    typeNode.AppendChild(CreateItem(doc, ((PrimaryFeature)feat).guid, ((PrimaryFeature)feat).Name));
                }
            }
            else if (enCalculationType == CalculationType.Heater)
            {
                //do nothing. Это заглушка для совместимости
            }
            else if(enCalculationType == CalculationType.Standart_GVS2)
            {
                // No Wrapper or Plane assortments are added again here; they were already emitted
                // above this branch.
                AddAssortments(typeNode, attr, root, doc, new QMeasureManager());
                AddAssortments(typeNode, attr, root, doc, new GMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new RMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
                AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

                //двухстадийная схема США 
                typeNode = doc.CreateElement("2stepList");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "1";
                typeNode.Attributes.Append(attr);

                // A single fixed entry takes the place of CustomeGVSset, so exchanger k gets id
                // k+1. The default "1" is then the first exchanger's id, provided the list is not
                // empty.
                string[] dt = new string[] { "Искать среди всех типов" };

                i = 0;
                foreach (string el in dt)
                {
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), el));
                    ++i;
                }

                foreach (HotExchanger el in solver.HotExchangerList)
                {
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), el.displayName));
                    ++i;
                }

                //моноблоки
                typeNode = doc.CreateElement("monoList");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                i = 0;
                // This monoList has only one fixed entry, so monoblock k gets id k+1, not k+3 as
                // in the full dictionary.
                typeNode.AppendChild(CreateItem(doc, i.ToString(), "Искать среди всех типов")); ++i;

                int count = solver.monoblockCount;
                for (int k = 0; k < count; ++k)
                {
                    HotExchanger he = solver.GetMonoblock(k);
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
                    ++i;
                }
            }
            else if (enCalculationType == CalculationType.Validate_GVS2)
            {
                // This branch emits the G measure, Flange and Plug assortments, then PtoTypeVal
                // and monoListVal, both with ids from 0.
                AddAssortments(typeNode, attr, root, doc, new GMeasureManager(1));
                AddAssortments(typeNode, attr, root, doc, new FlangeAssortment());
                AddAssortments(typeNode, attr, root, doc, new PlugAssortment());

                //значения ПТО по типу индикса
                typeNode = doc.CreateElement("PtoTypeVal");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                for (i = 0; i < solver.HotExchangerList.Count; ++i)
                {
                    HotExchanger he = solver.HotExchangerList[i] as HotExchanger;

                    typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
                }
                //моноблоки (список по индексу)
                typeNode = doc.CreateElement("monoListVal");
                root.AppendChild(typeNode);

                attr = doc.CreateAttribute("default");
                attr.Value = "0";
                typeNode.Attributes.Append(attr);

                // count is declared again here because the GVS2 branch's variable is scoped to
                // that branch.
                int count = solver.monoblockCount;
                for (i = 0; i < count; ++i)
                {
                    HotExchanger he = solver.GetMonoblock(i);
                    typeNode.AppendChild(CreateItem(doc, i.ToString(), he.displayName));
                }
            }

            return doc;
            #endregion
        }
    }
}
