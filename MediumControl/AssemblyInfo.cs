using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Общие сведения об этой сборке предоставляются следующим набором
// атрибутов. Чтобы изменить значение присвоенное атрибута, измените
//параметры в файле AssemblyInfo.cs в одноименной папке:

[assembly: System.Reflection.AssemblyTitle("Calc.MediumCommonControl")]
[assembly: System.Reflection.AssemblyDescription("Элемент управления для выбора теплоносителя")]
[assembly: System.Reflection.AssemblyProduct("Тепловой расчет")]
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
[assembly: System.Reflection.AssemblyFileVersion("1.0.0.0")]
[assembly: ComVisible(false)]
