using System;

namespace TalveNex
{
    public class GVSCalcParams
    {
        //Вычисляемые параметрыы
        public double T1 { get; set; }  //Температура греющей в баке
        public double G1 { get; set; }  //Расход греющей в баке
        public double Gco { get; set; }
        public double Tco { get; set; }

        //РАБОЧИЕ параметры
        public double B1 { get; set; }  //Температура [гвс] в баке
        public double Ggvs { get; set; }//Расход ГВС
        public double T11 { get; set; }
        public double T21 { get; set; }
        public double T2 { get; set; }  //Температура ГВС после ТОУ
        public double T3 { get; set; }  //T3 - Температура ГВС на ввходе ТОУ (после смешения обратки из бака и прямокй обратной воды - T3)
        public double B11 { get; set; }
        public double G3 { get; set; }
        public double G2 { get; set; }
        public double Q { get; set; }
        public double T41 { get; set; }
        public double R2 { get; set; } //СТОИМОСТЬ НА РАБОТАХ ПО ПРОЕКТУ
        public double R1 { get; set; } //СТОИМОСТЬ НА МАТЕРИАЛАХ ТЕПЛООБМЕННИКА//СТОИМОСТЬ НА ЗАКУПАЕМОМ ОБОРУДОВАНИИ ДЛЯ ТО

        /// <summary>
        /// P2 and P21 work as factors of one product, per the note on P2, while P1 belongs to the
        /// first exchanger chosen.
        /// </summary>
        public double P1 { get; set; }//Параметр P1, выбранного первым теплообменника ( п2 = p21 )
        public double P2 { get; set; }  //T                                                 //п2 = P2 * p21 * p22
        public double P21 { get; set; } //T
        public double P22 { get; set; } //T

        //выходные параметры выбора оптимального ТО
        public int Power { get; set; }
        /// <summary>
        /// Together with Power, Tc and Gc, this holds the result of choosing the optimal exchanger.
        /// The properties below it come in two sets: suffix 2 and suffix 1.
        /// </summary>
        public bool bMonoblock { get; set; }
        public double Tc { get; set; }
        public double Gc { get; set; }

        //1
        public int Index2 { get; set; } //T
        public bool Mixed2 { get; set; }    //T
        public int TK2 { get; set; }        //T
        public int TM2 { get; set; }        //T
        public int TL2 { get; set; }        //T
        //2
        public int Proc2 { get; set; }      //T
        //3
        public int Geometry2 { get; set; }  //T
        //4
        public int Plates2 { get; set; }    //T
        //5
        public int TinkeredIndex2 { get; set; } //T
        //6
        public double Q2 { get; set; }      //T
        //7
        public int CurDn2 { get; set; }     //T
        public int HardHot2 { get; set; }   //T
        public int SoftHot2 { get; set; }   //T
        public int HardCold2 { get; set; }  //T
        public int SoftCold2 { get; set; }  //T
        public int pass2 { get; set; }      //T

        /// <summary>
        /// This set mirrors the suffix 2 set field for field. Keep the two sets in step when adding
        /// a field.
        /// </summary>
        public int Index1 { get; set; } //T
        public bool Mixed1 { get; set; }    //T
        public int TK1 { get; set; }        //T
        public int TM1 { get; set; }        //T
        public int TL1 { get; set; }        //T
        //2
        public int Proc1 { get; set; }
        //3
        public int Geometry1 { get; set; }  //T
        //4
        public int Plates1 { get; set; }    //T
        //5
        public int TinkeredIndex1 { get; set; } //T
        //6
        public double Q1 { get; set; }      //T
        //7
        public int CurDn1 { get; set; }     //T
        public int HardHot1 { get; set; }   //T
        public int SoftHot1 { get; set; }   //T
        public int HardCold1 { get; set; }  //T
        public int SoftCold1 { get; set; }  //T
        public int pass1 { get; set; }

        public double StProc1 { get; set; }
        public double StProc2 { get; set; }

        public int Search2step2 { get; set; }
        public int Search2step1 { get; set; }
        public int SearchMono { get; set; }

        //Опции!
        public int SearchLow { get; set; }

        public GVSCalcParams()
        {
            // Обнуление переменных [Параметр = 0, поле = false]
            System.Reflection.PropertyInfo[] props = this.GetType().GetProperties();
            // Every public property gets reset here, so any newly added property counts too.
            foreach (var p in props)
            {
                // Int and double properties get a zero, and all other types get false. A property
                // of any type other than int, double or bool would throw here.
                if ( p.PropertyType == typeof(Int32) || p.PropertyType == typeof(double))
                    p.SetValue(this, 0, null);
                else
                    p.SetValue(this, false, null);
             }
            
            // These defaults are set after the reset loop so that the loop cannot overwrite them.
            // Moving them above the loop would zero them again.
            T1 = 70;
            G1 = 8;
            Gco = 7;
            Tco = 41;
            B1 = 5;
            Ggvs = 8;
            R2 = 7;
	        R1 = 7;
	        // Pass counts start at 1 rather than the 0 the loop would leave.
	        pass2 = 1;
	        pass1 = 1;
        }
    }
}
