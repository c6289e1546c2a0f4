using System;

namespace RadioChem
{
    /// <summary>
    /// Класс образца.
    /// </summary>
    class Sample
    {
        /// <summary>
        /// Holds every recorded and derived value for one sample. The derived values are not kept
        /// in step by themselves: each Get method recomputes its own field from the current inputs,
        /// so the caller must call them again, in the order noted on each method, after changing an
        /// input.
        /// </summary>
        private int sampleId; // Id образца в БД
        private string status; // Статус образца (указывается последний проделанный этап)
        private string code; // Код образца
        private string name; // Название участка/вещества
        private string type; // Тип образца
        private DateTimeOffset selectionDate; // Дата отбора образца
        private string site; // Авторы (коллектив исследователей)
        private string person; // Отобравший образец

        private double fullRawWeight; // Масса образца для сушки (кг)
        private double errFullRawWeight; // Погрешность измерения массы образца для сушки (кг)
        private string description; // Описание образца

        private DateTimeOffset dryingDate; // Дата взвешивания образца после высушивания
        private string containerCode; // Код емкости для выпаривания/сушки образца
        private double containerWeight; // Масса пустой емкости для выпаривания/сушки образца (кг)
        private double errContainerWeight; // Погрешность измерения массы пустой емкости для выпаривания/сушки образца (кг)
        private double containerRawWeight; // Масса влажного образца в емкости для выпаривания/сушки образца (кг)
        private double errContainerRawWeight; // Погрешность измерения массы влажного образца в емкости для выпаривания/сушки образца (кг)
        /// <summary>
        /// Derived by GetRawWeight as container-with-wet-sample minus empty container. A value set
        /// through the property is overwritten on the next call.
        /// </summary>
        private double rawWeight; // Масса влажного образца (кг)
        private double errRawWeight; // Погрешность измерения массы влажного образца (кг)
        private double containerDryWeight; // Масса высушенного образца в емкости для выпаривания/сушки образца (кг)
        private double errContainerDryWeight; // Погрешность измерения массы высушенного образца в емкости для выпаривания/сушки образца (кг)
        /// <summary>
        /// Derived by GetDryWeight from the same empty container weight as the wet mass, so both
        /// masses share one tare.
        /// </summary>
        private double dryWeight; // Масса высушенного образца (кг)
        private double errDryWeight; // Погрешность измерения массы влажного образца (кг)
        /// <summary>
        /// Derived by GetDryingCoefficient from the rounded rawWeight and dryWeight, not from the
        /// container readings.
        /// </summary>
        private double dryingCoefficient; // Коэффициент сушки (получается в результите деления массы сухого образца на массу влажного образца)
        private double errDryingCoefficient; // Погрешность измерения коэффициента сушки

        private DateTimeOffset dateCs137_1; // Дата взвешивания Cs137, первая определения
        private DateTimeOffset dateCs137_2; // Дата взвешивания Cs137, вторая определения
        private DateTimeOffset dateCs137_3; // Дата взвешивания Cs137, третья определения

        private double cs137Weight_1; // Масса навески, первое определения(кг)
        private double cs137Weight_2; // Масса навески, второе определения(кг)
        private double cs137Weight_3; // Масса навески, третье определения(кг)

        private double errCs137Weight_1; // Погрешность измерения массы навески, первое определения(кг)
        private double errCs137Weight_2; // Погрешность измерения массы навески, второе определения(кг)
        private double errCs137Weight_3; // Погрешность измерения массы навески, третье определения(кг)

        private double aCs137_1; // Удельная активность Cs137 в образце, первое определение (Бк/кг)
        private double aCs137_2; // Удельная активность Cs137 в образце, второе определение (Бк/кг)
        private double aCs137_3; // Удельная активность Cs137 в образце, третье определение (Бк/кг)

        private double errACs137_1; // Погрешность измерения удельнай активности Cs137 в образце, первое определение
        private double errACs137_2; // Погрешность измерения удельнай активности Cs137 в образце, второе определение
        private double errACs137_3; // Погрешность измерения удельнай активности Cs137 в образце, третье определение

        /// <summary>
        /// Set by GetAvgCs137 to the mean of the three determinations, rounded to 0.01.
        /// </summary>
        private double averageCs137; // Среднее значение удельной активности Cs137 в образце (Бк/кг)
        /// <summary>
        /// Set by GetAvgCs137 from averageCs137. It is the expanded uncertainty converted from
        /// percent back to Bq/kg, despite the "standard" in its description.
        /// </summary>
        private double uCs137; // Cтандартная неопределенность Cs137 в образце (Бк/кг)

        private DateTimeOffset ashingDate; // Дата взвешивания образца после озоления
        private string crucibleCode; // Код тигеля для озоления образца
        private double crucibleWeight; // Масса пустого тигеля для озоления образца (кг)
        private double errCrucibleWeight; // Погрешность измерения массы пустого тигеля для озоления образца (кг)
        private double crucibleDryWeight; // Масса образца в тигеле после сушки в муфельной печи (кг)
        private double errCrucibleDryWeight; // Погрешность измерения массы образца в тигеле после сушки в муфельной печи (кг)
        /// <summary>
        /// Derived by GetAshingDryWeight from the crucible readings. It is separate from dryWeight,
        /// which comes from the drying container.
        /// </summary>
        private double ashingDryWeight; // Масса высушенного образца (кг)
        private double errAshingDryWeight; // Погрешность измерения массы высушенного образца (кг)
        private double crucibleAshWeight; // Масса образца в тигеле после озоления в муфельной печи (кг)
        private double errCrucibleAshWeight;// Погрешность измерения массы образца в тигеле после озоления в муфельной печи (кг)
        /// <summary>
        /// Derived by GetAshWeight using the same empty crucible weight as ashingDryWeight.
        /// </summary>
        private double ashWeight; // Масса озоленного образца (кг)
        private double errAshWeight; // Погрешность измерения массы озоленого образца (кг)
        /// <summary>
        /// Derived by GetAshingCoefficient from the rounded ashWeight and ashingDryWeight.
        /// </summary>
        private double ashingCoefficient; // Коэффициент озоления (получается в результате деления массы озоленного образца на масу высушенного образца)
        private double errAshingCoefficient; // Погрешность измерения массы озоленного образца

        private DateTimeOffset analysisDate; // Дата проезда анализа
        private double analysisAshWeight; // Масса озоленной навески для анализа (кг)
        private double errAnalysisAshWeight; // Погрешность измерения массы озоленой навески для анализа (кг)

        /// <summary>
        /// Derived by GetAnalysisDryWeight by scaling the ashed portion back up through
        /// ashingCoefficient.
        /// </summary>
        private double analysisDryWeight; // Масса сухой навески для анализа (кг)
        private double errAnalysisDryWeight; // Изменения массы сухой навески для анализа (кг)

        /// <summary>
        /// Derived by GetAnalysisACs137 from analysisDryWeight and averageCs137.
        /// </summary>
        private double analysisACs137; // Удельная активность Cs137 в озоленной навеске для анализа (Бк/кг)
        private double errAnalysisACs137;  // Погрешность измерения удельной активности Cs137 в озоленной навеске для анализа (Бк/кг)

        private string tracer1Name; // Название трейсера Pu
        private string tracer2Name; // Название трейсера Am
        private double activityTracer1; // Активность трейсера Pu
        private double activityTracer2; // Активность трейсера Am
        private double activityVolumeTracer1; // Объемная активность трейсера Pu
        private double activityVolumeTracer2; // Объемная активность трейсера Am
        /// <summary>
        /// May be filled from GetVolume, which only returns the volume and does not write this
        /// field itself.
        /// </summary>
        private double volumeTracer1; // Объем трейсера Pu
        private double volumeTracer2; // Объем трейсера Am

        private DateTimeOffset datePu_1; // Дата анализа Pu, первая определения
        private DateTimeOffset datePu_2; // Дата анализа Pu, вторая определения
        private DateTimeOffset datePu_3; // Дата анализа Pu, третья определения

        private double aPu238_1; // Удельная активность Pu-238, первое определение
        private double aPu238_2; // Удельная активность Pu-238, второе определение
        private double aPu238_3; // Удельная активность Pu-238, третье определение
        private double errAPu238_1; // Погрешность измерения удельной активности Pu-238, первое определение
        private double errAPu238_2; // Погрешность измерения удельной активности Pu-238, второе определение
        private double errAPu238_3; // Погрешность измерения удельной активности Pu-238, третье определение

        private double aPu239240_1; // Удельная активность Pu-239+240, первое определение
        private double aPu239240_2; // Удельная активность Pu-239+240, второе определение
        private double aPu239240_3; // Удельная активность Pu-239+240, третье определение
        private double errAPu239240_1; // Погрешность измерения удельной активности Pu-239+240, первое определение
        private double errAPu239240_2; // Погрешность измерения удельной активности Pu-239+240, второе определение
        private double errAPu239240_3; // Погрешность измерения удельной активности Pu-239+240, третье определение

        private double aTracer1_1; // Удельная активность трейсера Pu, первое определение
        private double aTracer1_2; // Удельная активность трейсера Pu, второе определение
        private double aTracer1_3; // Удельная активность трейсера Pu, третье определение
        private double errATracer1_1; // Погрешность измерения Pu трейсера, первое определение
        private double errATracer1_2; // Погрешность измерения Pu трейсера, второе определение
        private double errATracer1_3; // Погрешность измерения Pu трейсера, третье определение

        /// <summary>
        /// Set by GetAvgPu238. Its uncertainty also draws on the three tracer 1 readings.
        /// </summary>
        private double averagePu238; // Средняя удельная активность Pu-238
        private double uPu238; // Стандартная неопределенность Pu-238
        /// <summary>
        /// Set by GetAvgPu239240. It uses the same tracer 1 readings as Pu-238.
        /// </summary>
        private double averagePu239240; // Средняя удельная активность Pu-239+240
        private double uPu239240; // Стандартная неопределенность Pu-239+240

        private DateTimeOffset dateAm241_1; // Дата анализа Am, первая определения
        private DateTimeOffset dateAm241_2; // Дата анализа Am, вторая определения
        private DateTimeOffset dateAm241_3; // Дата анализа Am, третья определения

        private double aAm241_1; // Удельная активность Am-241, первое определение
        private double aAm241_2; // Удельная активность Am-241, второе определение
        private double aAm241_3; // Удельная активность Am-241, третье определение
        private double errAAm241_1; // Погрешность измерения удельной активности Am-241, первое определение
        private double errAAm241_2; // Погрешность измерения удельной активности Am-241, второе определение
        private double errAAm241_3; // Погрешность измерения удельной активности Am-241, третье определение

        private double aTracer2_1; // Удельная активность трейсера Am, первое определение
        private double aTracer2_2; // Удельная активность трейсера Am, второе определение
        private double aTracer2_3; // Удельная активность трейсера Am, третье определение
        private double errATracer2_1; // Погрешность измерения удельной активности трейсера Am, первое определение
        private double errATracer2_2; // Погрешность измерения удельной активности трейсера Am, второе определение
        private double errATracer2_3; // Погрешность измерения удельной активности трейсера Am, третье определение

        /// <summary>
        /// Set by GetAvgAm241. Its uncertainty draws on the tracer 2 readings.
        /// </summary>
        private double averageAm241; // Средняя удельная активность Am-241
        private double uAm241; // Стандартная неопределенность Am-241

        public int SampleId { get => sampleId; set => sampleId = value; } // Id образца в БД
        public string Status { get => status; set => status = value; } // Статус образца (указывается последний проделанный этап)
        public string Code { get => code; set => code = value; } // Код образца
        public string Name { get => name; set => name = value; } // Название участка/вещества
        public string Type { get => type; set => type = value; } // Тип образца
        public DateTimeOffset SelectionDate { get => selectionDate; set => selectionDate = value; } // Дата отбора образца
        public string Site { get => site; set => site = value; } // Авторы (коллектив исследователей)
        public string Person { get => person; set => person = value; } // Отобравший образец
        public double FullRawWeight { get => fullRawWeight; set => fullRawWeight = value; } // Масса образца для сушки (кг)
        public double ErrFullRawWeight { get => errFullRawWeight; set => errFullRawWeight = value; } // Погрешность измерения массы образца для сушки (кг)
        public string Description { get => description; set => description = value; } // Описание образца

        public DateTimeOffset DryingDate { get => dryingDate; set => dryingDate = value; } // Дата взвешивания образца после высушивания
        public string ContainerCode { get => containerCode; set => containerCode = value; } // Код емкости для выпаривания/сушки образца
        public double ContainerWeight { get => containerWeight; set => containerWeight = value; } // Масса пустой емкости для выпаривания/сушки образца (кг)
        public double ErrContainerWeight { get => errContainerWeight; set => errContainerWeight = value; } // Погрешность измерения массы пустой емкости для выпаривания/сушки образца (кг)
        public double ContainerRawWeight { get => containerRawWeight; set => containerRawWeight = value; } // Масса влажного образца в емкости для выпаривания/сушки образца (кг)
        public double ErrContainerRawWeight { get => errContainerRawWeight; set => errContainerRawWeight = value; } // Погрешность измерения массы влажного образца в емкости для выпаривания/сушки образца (кг)
        public double RawWeight { get => rawWeight; set => rawWeight = value; } // Масса влажного образца (кг)
        public double ErrRawWeight { get => errRawWeight; set => errRawWeight = value; } // Погрешность измерения массы влажного образца (кг)
        public double ContainerDryWeight { get => containerDryWeight; set => containerDryWeight = value; } // Масса высушенного образца в емкости для выпаривания/сушки образца (кг)
        public double ErrContainerDryWeight { get => errContainerDryWeight; set => errContainerDryWeight = value; } // Погрешность измерения массы высушенного образца в емкости для выпаривания/сушки образца (кг)
        public double DryWeight { get => dryWeight; set => dryWeight = value; } // Масса высушенного образца (кг)
        public double ErrDryWeight { get => errDryWeight; set => errDryWeight = value; } // Погрешность измерения массы влажного образца (кг)
        public double DryingCoefficient { get => dryingCoefficient; set => dryingCoefficient = value; } // Коэффициент сушки (получается в результите деления массы сухого образца на массу влажного образца)
        public double ErrDryingCoefficient { get => errDryingCoefficient; set => errDryingCoefficient = value; } // Погрешность измерения коэффициента сушки

        public DateTimeOffset DateCs137_1 { get => dateCs137_1; set => dateCs137_1 = value; } // Дата взвешивания Cs137, первая определения
        public DateTimeOffset DateCs137_2 { get => dateCs137_2; set => dateCs137_2 = value; } // Дата взвешивания Cs137, вторая определения
        public DateTimeOffset DateCs137_3 { get => dateCs137_3; set => dateCs137_3 = value; } // Дата взвешивания Cs137, третья определения

        public double Cs137Weight_1 { get => cs137Weight_1; set => cs137Weight_1 = value; } // Масса навески, первое определения(кг)
        public double Cs137Weight_2 { get => cs137Weight_2; set => cs137Weight_2 = value; } // Масса навески, второе определения(кг)
        public double Cs137Weight_3 { get => cs137Weight_3; set => cs137Weight_3 = value; } // Масса навески, третье определения(кг)
        public double ErrCs137Weight_1 { get => errCs137Weight_1; set => errCs137Weight_1 = value; } // Погрешность измерения массы навески, первое определения(кг)
        public double ErrCs137Weight_2 { get => errCs137Weight_2; set => errCs137Weight_2 = value; } // Погрешность измерения массы навески, второе определения(кг)
        public double ErrCs137Weight_3 { get => errCs137Weight_3; set => errCs137Weight_3 = value; } // Погрешность измерения массы навески, третье определения(кг)
        public double ACs137_1 { get => aCs137_1; set => aCs137_1 = value; } // Удельная активность Cs137 в образце, первое определение (Бк/кг)
        public double ACs137_2 { get => aCs137_2; set => aCs137_2 = value; } // Удельная активность Cs137 в образце, второе определение (Бк/кг)
        public double ACs137_3 { get => aCs137_3; set => aCs137_3 = value; } // Удельная активность Cs137 в образце, третье определение (Бк/кг)
        public double ErrACs137_1 { get => errACs137_1; set => errACs137_1 = value; } // Погрешность измерения удельнай активности Cs137 в образце, первое определение
        public double ErrACs137_2 { get => errACs137_2; set => errACs137_2 = value; } // Погрешность измерения удельнай активности Cs137 в образце, второе определение
        public double ErrACs137_3 { get => errACs137_3; set => errACs137_3 = value; } // Погрешность измерения удельнай активности Cs137 в образце, третье определение
        public double AverageCs137 { get => averageCs137; set => averageCs137 = value; } // Среднее значение удельной активности Cs137 в образце (Бк/кг)
        public double UCs137 { get => uCs137; set => uCs137 = value; } // Cтандартная неопределенность Cs137 в образце (Бк/кг)

        public DateTimeOffset AshingDate { get => ashingDate; set => ashingDate = value; } // Дата взвешивания образца после озоления
        public string CrucibleCode { get => crucibleCode; set => crucibleCode = value; } // Код тигеля для озоления образца
        public double CrucibleWeight { get => crucibleWeight; set => crucibleWeight = value; } // Масса пустого тигеля для озоления образца (кг)
        public double ErrCrucibleWeight { get => errCrucibleWeight; set => errCrucibleWeight = value; } // Погрешность измерения массы пустого тигеля для озоления образца (кг)
        public double CrucibleDryWeight { get => crucibleDryWeight; set => crucibleDryWeight = value; } // Масса образца в тигеле после сушки в муфельной печи (кг)
        public double ErrCrucibleDryWeight { get => errCrucibleDryWeight; set => errCrucibleDryWeight = value; } // Погрешность измерения массы образца в тигеле после сушки в муфельной печи (кг)
        public double AshingDryWeight { get => ashingDryWeight; set => ashingDryWeight = value; } // Масса высушенного образца (кг)
        public double ErrAshingDryWeight { get => errAshingDryWeight; set => errAshingDryWeight = value; } // Погрешность измерения массы высушенного образца (кг)
        public double CrucibleAshWeight { get => crucibleAshWeight; set => crucibleAshWeight = value; } // Масса образца в тигеле после озоления в муфельной печи (кг)
        public double ErrCrucibleAshWeight { get => errCrucibleAshWeight; set => errCrucibleAshWeight = value; } // Погрешность измерения массы образца в тигеле после озоления в муфельной печи (кг)
        public double AshWeight { get => ashWeight; set => ashWeight = value; } // Масса озоленного образца (кг)
        public double ErrAshWeight { get => errAshWeight; set => errAshWeight = value; } // Погрешность измерения массы озоленого образца (кг)
        public double AshingCoefficient { get => ashingCoefficient; set => ashingCoefficient = value; } // Коэффициент озоления (получается в результате деления массы озоленного образца на масу высушенного образца)
        public double ErrAshingCoefficient { get => errAshingCoefficient; set => errAshingCoefficient = value; } // Погрешность измерения массы озоленого образца

        public DateTimeOffset AnalysisDate { get => analysisDate; set => analysisDate = value; } // Дата проезда анализа
        public double AnalysisAshWeight { get => analysisAshWeight; set => analysisAshWeight = value; } // Масса озоленной навески для анализа (кг)
        public double ErrAnalysisAshWeight { get => errAnalysisAshWeight; set => errAnalysisAshWeight = value; } // Погрешность измерения массы озоленой навески для анализа (кг)

        public double AnalysisDryWeight { get => analysisDryWeight; set => analysisDryWeight = value; } // Масса сухой навески для анализа (кг)
        public double ErrAnalysisDryWeight { get => errAnalysisDryWeight; set => errAnalysisDryWeight = value; } // Изменения массы сухой навески для анализа (кг)

        public double AnalysisACs137 { get => analysisACs137; set => analysisACs137 = value; } // Удельная активность Cs137 в озоленной навеске для анализа (Бк/кг)
        public double ErrAnalysisACs137 { get => errAnalysisACs137; set => errAnalysisACs137 = value; }  // Погрешность измерения удельной активности Cs137 в озоленной навеске для анализа (Бк/кг)

        public double ActivityTracer1 { get => activityTracer1; set => activityTracer1 = value; } // Активность трейсера Pu
        public double ActivityTracer2 { get => activityTracer2; set => activityTracer2 = value; } // Активность трейсера Am
        public double ActivityVolumeTracer1 { get => activityVolumeTracer1; set => activityVolumeTracer1 = value;} // Объемная активность трейсера Pu
        public double ActivityVolumeTracer2 { get => activityVolumeTracer2; set => activityVolumeTracer2 = value; } // Объемная активность трейсера Am
       
        public double VolumeTracer1 { get => volumeTracer1; set => volumeTracer1 = value; } // Объем трейсера Pu
        public double VolumeTracer2 { get => volumeTracer2; set => volumeTracer2 = value; } // Объем трейсера Am

        public DateTimeOffset DatePu_1 { get => datePu_1; set => datePu_1 = value; } // Дата анализа Pu, первая определения
        public DateTimeOffset DatePu_2 { get => datePu_2; set => datePu_2 = value; } // Дата анализа Pu, вторая определения
        public DateTimeOffset DatePu_3 { get => datePu_3; set => datePu_3 = value; } // Дата анализа Pu, третья определения

        public double APu238_1 { get => aPu238_1; set => aPu238_1 = value; } // Удельная активность Pu-238, первое определение
        public double APu238_2 { get => aPu238_2; set => aPu238_2 = value; } // Удельная активность Pu-238, второе определение
        public double APu238_3 { get => aPu238_3; set => aPu238_3 = value; } // Удельная активность Pu-238, третье определение
        public double ErrAPu238_1 { get => errAPu238_1; set => errAPu238_1 = value; } // Погрешность измерения удельной активности Pu-238, первое определение
        public double ErrAPu238_2 { get => errAPu238_2; set => errAPu238_2 = value; } // Погрешность измерения удельной активности Pu-238, второе определение
        public double ErrAPu238_3 { get => errAPu238_3; set => errAPu238_3 = value; } // Погрешность измерения удельной активности Pu-238, третье определение

        public double APu239240_1 { get => aPu239240_1; set => aPu239240_1 = value; } // Удельная активность Pu-239+240, первое определение
        public double APu239240_2 { get => aPu239240_2; set => aPu239240_2 = value; } // Удельная активность Pu-239+240, второе определение
        public double APu239240_3 { get => aPu239240_3; set => aPu239240_3 = value; } // Удельная активность Pu-239+240, третье определение
        public double ErrAPu239240_1 { get => errAPu239240_1; set => errAPu239240_1 = value; } // Погрешность измерения удельной активности Pu-239+240, первое определение
        public double ErrAPu239240_2 { get => errAPu239240_2; set => errAPu239240_2 = value; } // Погрешность измерения удельной активности Pu-239+240, второе определение
        public double ErrAPu239240_3 { get => errAPu239240_3; set => errAPu239240_3 = value; } // Погрешность измерения удельной активности Pu-239+240, третье определение

        public double ATracer1_1 { get => aTracer1_1; set => aTracer1_1 = value; } // Удельная активность трейсера Pu, первое определение
        public double ATracer1_2 { get => aTracer1_2; set => aTracer1_2 = value; } // Удельная активность трейсера Pu, второе определение
        public double ATracer1_3 { get => aTracer1_3; set => aTracer1_3 = value; } // Удельная активность трейсера Pu, третье определение
        public double ErrATracer1_1 { get => errATracer1_1; set => errATracer1_1 = value; } // Погрешность измерения Pu трейсера, первое определение
        public double ErrATracer1_2 { get => errATracer1_2; set => errATracer1_2 = value; } // Погрешность измерения Pu трейсера, второе определение
        public double ErrATracer1_3 { get => errATracer1_3; set => errATracer1_3 = value; } // Погрешность измерения Pu трейсера, третье определение

        public double AveragePu238 { get => averagePu238; set => averagePu238 = value; } // Средняя удельная активность Pu-238
        public double UPu238 { get => uPu238; set => uPu238 = value; } // Стандартная неопределенность Pu-238
        public double AveragePu239240 { get => averagePu239240; set => averagePu239240 = value; } // Средняя удельная активность Pu-239+240
        public double UPu239240 { get => uPu239240; set => uPu239240 = value; } // Стандартная неопределенность Pu-239+240

        public DateTimeOffset DateAm241_1 { get => dateAm241_1; set => dateAm241_1 = value; } // Дата анализа Am, первая определения
        public DateTimeOffset DateAm241_2 { get => dateAm241_2; set => dateAm241_2 = value; } // Дата анализа Am, вторая определения
        public DateTimeOffset DateAm241_3 { get => dateAm241_3; set => dateAm241_3 = value; } // Дата анализа Am, третья определения

        public double AAm241_1 { get => aAm241_1; set => aAm241_1 = value; } // Удельная активность Am-241, первое определение
        public double AAm241_2 { get => aAm241_2; set => aAm241_2 = value; } // Удельная активность Am-241, второе определение
        public double AAm241_3 { get => aAm241_3; set => aAm241_3 = value; } // Удельная активность Am-241, третье определение
        public double ErrAAm241_1 { get => errAAm241_1; set => errAAm241_1 = value; } // Погрешность измерения удельной активности Am-241, первое определение
        public double ErrAAm241_2 { get => errAAm241_2; set => errAAm241_2 = value; } // Погрешность измерения удельной активности Am-241, второе определение
        public double ErrAAm241_3 { get => errAAm241_3; set => errAAm241_3 = value; } // Погрешность измерения удельной активности Am-241, третье определение

        public double ATracer2_1 { get => aTracer2_1; set => aTracer2_1 = value; } // Удельная активность трейсера Am, первое определение
        public double ATracer2_2 { get => aTracer2_2; set => aTracer2_2 = value; } // Удельная активность трейсера Am, второе определение
        public double ATracer2_3 { get => aTracer2_3; set => aTracer2_3 = value; } // Удельная активность трейсера Am, третье определение
        public double ErrATracer2_1 { get => errATracer2_1; set => errATracer2_1 = value; } // Погрешность измерения удельной активности трейсера Am, первое определение
        public double ErrATracer2_2 { get => errATracer2_2; set => errATracer2_2 = value; } // Погрешность измерения удельной активности трейсера Am, второе определение
        public double ErrATracer2_3 { get => errATracer2_3; set => errATracer2_3 = value; } // Погрешность измерения удельной активности трейсера Am, третье определение

        public double AverageAm241 { get => averageAm241; set => averageAm241 = value; }  // Средняя удельная активность Am-241
        public double UAm241 { get => uAm241; set => uAm241 = value; } // Стандартная неопределенность Am-241
        public string Tracer1Name { get => tracer1Name; set => tracer1Name = value; } // Название трейсера Pu
        public string Tracer2Name { get => tracer2Name; set => tracer2Name = value; } // Название трейсера Am

        #region Расчет коэффициентов
        /// <summary>
        /// Метод расчета массы влажного образца.
        /// </summary>
        public void GetRawWeight()
        {
            // Rounds to 2 decimals, which in kg is a 10 g step. For example, 1.234 - 0.5 = 0.734
            // is stored as 0.73. Smaller masses lose most of their precision. A negative result is
            // stored as is, without any check.
            rawWeight = Math.Round(ContainerRawWeight - ContainerWeight, 2);
        }

        /// <summary>
        /// Метод расчета массы сухого образца.
        /// </summary>
        public void GetDryWeight()
        {
            // Uses the same containerWeight as GetRawWeight, so an error in the tare shifts both
            // masses by the same amount. The result is rounded to 0.01 kg.
            dryWeight = Math.Round(ContainerDryWeight - ContainerWeight, 2);
        }

        /// <summary>
        /// Метод расчета коэффициента сушки.
        /// </summary>
        public void GetDryingCoefficient()
        {
            // Must run after GetRawWeight and GetDryWeight, because it reads their stored results.
            // If RawWeight is 0 the double division gives Infinity, or NaN when DryWeight is also
            // 0. Math.Round passes NaN and Infinity through unchanged. A freshly constructed
            // Sample therefore gets NaN. Example: 0.5 / 2.0 = 0.25.
            dryingCoefficient = Math.Round(DryWeight / RawWeight, 4);
        }

        /// <summary>
        /// Метод расчета усредненной удельная активность Cs137 в образце.
        /// </summary>
        public void GetAvgCs137()
        {
            // Each of the three values counts equally. Zeros in unfilled determinations are
            // averaged in, so one reading of 12 with two unfilled ones gives 4.
            averageCs137 = GetAvg(ACs137_1, ACs137_2, ACs137_3); // Расчет усредненной удельная активность Cs137 в образце.
            // Must follow the previous line, because it multiplies by AverageCs137, which was just
            // recomputed. For readings 10, 12 and 14 the combined percent is 9.88, the expanded
            // percent is 19.76, and 19.76 / 100 * 12 = 2.37 Bq/kg. If all three readings are 0,
            // the mean is 0, the relative term divides 0 by 0, and the result is NaN.
            uCs137 = Math.Round((GetExpnu(GetTrstuCs(ACs137_1, ACs137_2, ACs137_3)) / 100) * AverageCs137,2); // стандартная неопределенность [Бк/кг]
        }

        /// <summary>
        /// Метод расчета массы сухого образца.
        /// </summary>
        public void GetAshingDryWeight()
        {
            // Rounded to 0.01 kg like the other tare-subtracted masses.
            ashingDryWeight = Math.Round(CrucibleDryWeight - CrucibleWeight, 2);
        }

        /// <summary>
        /// Метод расчета массы озоленного образца.
        /// </summary>
        public void GetAshWeight()
        {
            // Shares crucibleWeight with GetAshingDryWeight, so both masses must come from the
            // same crucible record.
            ashWeight = Math.Round(CrucibleAshWeight - CrucibleWeight, 2);
        }

        /// <summary>
        /// Метод расчета коэффициента озоления.
        /// </summary>
        public void GetAshingCoefficient()
        {
            // Reads the fields directly, so GetAshingDryWeight and GetAshWeight must run first. If
            // ashingDryWeight is 0 the result is Infinity or NaN. Example: 0.05 / 1.00 = 0.05.
            ashingCoefficient = Math.Round(ashWeight / ashingDryWeight, 4);
        }

        /// <summary>
        /// Метод расчета массы сухой навески для анализа.
        /// </summary>
        public void GetAnalysisDryWeight()
        {
            // Needs AshingCoefficient to be set first. A coefficient of 0, the constructor
            // default, makes the result Infinity, or NaN when the ash mass is also 0. Example: 0.1
            // / 0.05 = 2.0. Rounding to 0.01 kg makes small portions coarse.
            analysisDryWeight = Math.Round(AnalysisAshWeight / AshingCoefficient, 2); // Масса сухой навески
        }

        /// <summary>
        /// Метод расчета удельной активности Cs137 в озоленной навеске для анализа.
        /// </summary>
        public void GetAnalysisACs137()
        {
            // Multiplies a mass in kg by an activity in Bq/kg and divides by 1000. Needs
            // GetAnalysisDryWeight and GetAvgCs137 to have run first. Example: 2.5 * 120 / 1000 =
            // 0.3. Results under 0.005 round to 0.
            analysisACs137 = Math.Round(AnalysisDryWeight * AverageCs137 / 1000, 2); // Удельная активность в навеске [Бк]
        }

        /// <summary>
        /// Метод расчета объема трейсера.
        /// </summary>
        public double GetVolume(double activity, double activityVolume)
        {
            // Returns the volume without storing it, rounded to 4 decimals. Example: activity 50
            // over volumetric activity 20 gives 2.5. A volumetric activity of 0 gives Infinity, or
            // NaN when the activity is also 0.
            return Math.Round(activity / activityVolume, 4); // Объем трейсера [мл]
        }

        /// <summary>
        /// Метод расчета усредненной удельная активность Pu238 в образце.
        /// </summary>
        public void GetAvgPu238()
        {
            // Computes the mean first, because the next line multiplies by AveragePu238.
            averagePu238 = GetAvg(APu238_1, APu238_2, APu238_3); // Расчет усредненной удельная активность Pu238 в образце.
            // Tracer 1 readings and their errors are passed in the same order as the Pu-238
            // readings, so determination n of each is paired. Swapping the argument positions
            // changes which error is divided by which activity. Any Pu-238 or tracer reading of 0
            // makes the relative error terms Infinity or NaN.
            uPu238 = Math.Round((GetExpnu(GetTrstuTue(APu238_1, APu238_2, APu238_3, ATracer1_1, ATracer1_2, ATracer1_3, ErrAPu238_1, ErrAPu238_2, ErrAPu238_3, ErrATracer1_1, ErrATracer1_2, ErrATracer1_3)) / 100) * AveragePu238, 2); // стандартная неопределенность [Бк/кг]
        }

        /// <summary>
        /// Метод расчета усредненной удельная активность Pu239240 в образце.
        /// </summary>
        public void GetAvgPu239240()
        {
            // Computes the mean first, because the next line multiplies by AveragePu239240.
            averagePu239240 = GetAvg(APu239240_1, APu239240_2, APu239240_3);
            // Reuses the tracer 1 readings and errors from the Pu-238 calculation. Only the
            // analyte values differ.
            uPu239240 = Math.Round((GetExpnu(GetTrstuTue(APu239240_1, APu239240_2, APu239240_3, ATracer1_1, ATracer1_2, ATracer1_3, ErrAPu239240_1, ErrAPu239240_2, ErrAPu239240_3, ErrATracer1_1, ErrATracer1_2, ErrATracer1_3)) / 100) * AveragePu239240, 2); // стандартная неопределенность [Бк/кг]
        }

        /// <summary>
        /// Метод расчета усредненной удельная активность Am241 в образце.
        /// </summary>
        public void GetAvgAm241()
        {
            // Computes the mean first, because the next line multiplies by AverageAm241.
            averageAm241 = GetAvg(AAm241_1, AAm241_2, AAm241_3);
            // Pairs the Am-241 readings with tracer 2, not tracer 1. The same zero-reading rule
            // applies as for Pu.
            uAm241 = Math.Round((GetExpnu(GetTrstuTue(AAm241_1, AAm241_2, AAm241_3, ATracer2_1, ATracer2_2, ATracer2_3, ErrAAm241_1, ErrAAm241_2, ErrAAm241_3, ErrATracer2_1, ErrATracer2_2, ErrATracer2_3)) / 100) * AverageAm241, 2); // стандартная неопределенность [Бк/кг]
        }

        /// <summary>
        /// Расчет среднего.
        /// </summary>
        private double GetAvg(double value1, double value2, double value3)
        {
            // The mean is rounded to 0.01, and GetStd measures deviations from this rounded value.
            // Example: 10, 12, 14 give 12.00.
            return Math.Round((value1 + value2 + value3) / 3, 2);
        }

        /// <summary>
        /// Расчет стандартного отклонения.
        /// </summary>
        private double GetStd(double value1, double value2, double value3)
        {
            double avg = GetAvg(value1, value2, value3);
            // Sample standard deviation with n - 1 = 2 in the divisor, about the rounded mean.
            // Example: 10, 12, 14 give deviations -2, 0, 2, so (4 + 0 + 4) / 2 = 4 and the root is
            // 2. Three equal readings give 0.
            return Math.Sqrt((Math.Pow(value1 - avg, 2) + Math.Pow(value2 - avg, 2) + Math.Pow(value3 - avg, 2)) / 2);
        }

        /// <summary>
        /// Расчет стандартной неопределенности.
        /// </summary>
        private double GetStu(double value1, double value2, double value3)
        {
            // Standard deviation of the mean for three readings. Example: 2 / 1.732 = 1.1547.
            return GetStd(value1, value2, value3) / Math.Sqrt(3);
        }

        /// <summary>
        /// Расчет суммарной стандартной неопределенности для Cs137.
        /// </summary>
        private double GetTrstuCs(double value1, double value2, double value3)
        {
            // The first term is the relative spread of the mean, in percent, squared. The
            // remaining constants are fixed squared percent terms added under the root. Example:
            // for 10, 12, 14, 1.1547 * 100 / 12 = 9.6225, squared 92.59. Adding 2.25 + 0.000009 +
            // 2.66 + 0.11 gives 97.61, whose root is 9.88.
            return Math.Sqrt(Math.Pow(GetStu(value1, value2, value3) * 100 / GetAvg(value1, value2, value3), 2) + // uIo
                             2.25 +
                             9e-06 +
                             2.66 +
                             0.11);
        }

        /// <summary>
        /// Расчет суммарной стандартной неопределенности для Pu.
        /// </summary>
        private double GetTrstuTue(double activity1, double activity2, double activity3,
                                   double tracer1, double tracer2, double tracer3,
                                   double errActivity1, double errActivity2, double errActivity3,
                                   double errTracer1, double errTracer2, double errTracer3)
        {
            // Unlike the Cs variant, the relative spread is divided by sqrt(3) once more. The
            // constants are squared before summing, and so are the uAy and uAt terms: each is the
            // sum of the squared relative errors of the three determinations. For 10, 12, 14 with
            // errors of 1 each on both the analyte and the tracer, the sum is 30.86 + 30.86 + 0.05
            // + 1.49 + 2.66 + 220.47 + 220.47 = 506.86, giving 22.51. All results are in percent.
            return Math.Sqrt(Math.Pow(GetStu(activity1, activity2, activity3) * 100 / (Math.Sqrt(3) * GetAvg(activity1, activity2, activity3)), 2) + // uIy
                             Math.Pow(GetStu(tracer1, tracer2, tracer3) * 100 / (Math.Sqrt(3) * GetAvg(tracer1, tracer2, tracer3)), 2) + // uIi
                             Math.Pow(0.225, 2) +
                             Math.Pow(1.22, 2) + Math.Pow(1.63, 2) + // uTp238 + uTp239
                             Math.Pow((errActivity1 / activity1) * 100, 2) + Math.Pow((errActivity2 / activity2) * 100, 2) + Math.Pow((errActivity3 / activity3) * 100, 2) + // uAy
                             Math.Pow((errTracer1 / tracer1) * 100, 2) + Math.Pow((errTracer2 / tracer2) * 100, 2) + Math.Pow((errTracer3 / tracer3) * 100, 2)); // uAt
        }

        /// <summary>
        /// Расчет расширенной неопределенности.
        /// </summary>
        private double GetExpnu(double trstu)
        {
            // A coverage factor of 2 turns the combined percent into the expanded percent, rounded
            // to 0.01. Example: 9.88 becomes 19.76. Callers divide by 100 and multiply by the
            // mean.
            return Math.Round(2 * trstu, 2);
        }

        #endregion

        #region Конструкторы класса

        /// <summary>
        /// Конструктор для класса Sample с параметрами по умолчанию.
        /// </summary>
        public Sample()
        {
            // Every numeric field starts at 0. Because of this, every ratio method produces NaN or
            // Infinity until the underlying weights and readings are entered.
            sampleId = 0; // Id образца в БД
            status = "Образец на стадии описания."; // Статус образца (указывается последний проделанный этап)
            code = ""; // Код образца
            name = "Новый образец"; // Название участка/вещества
            type = ""; // Тип образца
            // DateTime.Parse reads the fixed text under the current culture, so the day/month
            // order, and whether it parses at all, depends on the machine's settings. The implicit
            // conversion to DateTimeOffset applies the local offset.
            selectionDate = DateTime.Parse("01.01.2018"); // Дата отбора образца
            site = ""; // Авторы (коллектив исследователей)
            person = ""; // Отобравший образец

            fullRawWeight = 0; // Масса образца для сушки (кг)
            errFullRawWeight = 0; // Погрешность измерения массы образца для сушки (кг)
            description = ""; // Описание образца

            dryingDate = DateTime.Parse("01.01.2018"); // Дата взвешивания образца после высушивания
            containerCode = ""; // Код емкости для выпаривания/сушки образца
            containerWeight = 0; // Масса пустой емкости для выпаривания/сушки образца (кг)
            errContainerWeight = 0; // Погрешность измерения массы пустой емкости для выпаривания/сушки образца (кг)
            containerRawWeight = 0; // Масса влажного образца в емкости для выпаривания/сушки образца (кг)
            errContainerRawWeight = 0; // Погрешность измерения массы влажного образца в емкости для выпаривания/сушки образца (кг)
            rawWeight = 0;  // Масса влажного образца (кг)
            errRawWeight = 0;  // Погрешность измерения массы влажного образца (кг)
            containerDryWeight = 0; // Масса высушенного образца в емкости для выпаривания/сушки образца (кг)
            errContainerDryWeight = 0; // Погрешность измерения массы высушенного образца в емкости для выпаривания/сушки образца (кг)
            dryWeight = 0;  // Масса высушенного образца (кг)
            errDryWeight = 0;  // Погрешность измерения массы влажного образца (кг)
            dryingCoefficient = 0;  // Коэффициент сушки (получается в результите деления массы сухого образца на массу влажного образца)
            errDryingCoefficient = 0;  // Погрешность измерения коэффициента сушки

            // Assigns through the properties rather than the fields. The properties only pass the
            // value through, so the effect is the same.
            DateCs137_1 = DateTime.Parse("01.01.2018"); // Дата взвешивания Cs137, первая определения
            DateCs137_2 = DateTime.Parse("01.01.2018"); // Дата взвешивания Cs137, вторая определения
            DateCs137_3 = DateTime.Parse("01.01.2018"); // Дата взвешивания Cs137, третья определения
            cs137Weight_1 = 0; // Масса навески, первое определения(кг)
            cs137Weight_2 = 0; // Масса навески, второе определения(кг)
            cs137Weight_3 = 0; // Масса навески, третье определения(кг)
            errCs137Weight_1 = 0; // Погрешность измерения массы навески, первое определения(кг)
            errCs137Weight_2 = 0; // Погрешность измерения массы навески, второе определения(кг)
            errCs137Weight_3 = 0; // Погрешность измерения массы навески, третье определения(кг)
            aCs137_1 = 0; // Удельная активность Cs137 в образце, первое определение (Бк/кг)
            aCs137_2 = 0; // Удельная активность Cs137 в образце, второе определение (Бк/кг)
            aCs137_3 = 0; // Удельная активность Cs137 в образце, третье определение (Бк/кг)
            errACs137_1 = 0; // Погрешность измерения удельнай активности Cs137 в образце, первое определение
            errACs137_2 = 0; // Погрешность измерения удельнай активности Cs137 в образце, второе определение
            errACs137_3 = 0; // Погрешность измерения удельнай активности Cs137 в образце, третье определение
            averageCs137 = 0; // Среднее значение удельной активности Cs137 в образце (Бк/кг)
            uCs137 = 0; // Cтандартная неопределенность Cs137 в образце (Бк/кг)

            ashingDate = DateTime.Parse("01.01.2018"); // Дата взвешивания образца после озоления
            crucibleCode = ""; // Код тигеля для озоления образца
            crucibleWeight = 0; // Масса пустого тигеля для озоления образца (кг)
            errCrucibleWeight = 0; // Погрешность измерения массы пустого тигеля для озоления образца (кг)
            crucibleDryWeight = 0; // Масса образца в тигеле после сушки в муфельной печи (кг)
            errCrucibleDryWeight = 0; // Погрешность измерения массы образца в тигеле после сушки в муфельной печи (кг)
            ashingDryWeight = 0; // Масса высушенного образца (кг)
            errAshingDryWeight = 0; // Погрешность измерения массы высушенного образца (кг)
            crucibleAshWeight = 0; // Масса образца в тигеле после озоления в муфельной печи (кг)
            errCrucibleAshWeight = 0;// Погрешность измерения массы образца в тигеле после озоления в муфельной печи (кг)
            ashWeight = 0; // Масса озоленного образца (кг)
            errAshWeight = 0; // Погрешность измерения массы озоленого образца (кг)
            ashingCoefficient = 0; // Коэффициент озоления (получается в результате деления массы озоленного образца на масу высушенного образца)
            errAshingCoefficient = 0; // Погрешность измерения массы озоленого образца

            analysisDate = DateTime.Parse("01.01.2018"); // Дата проезда анализа
            AnalysisAshWeight = 0; // Масса озоленной навески для анализа (кг)
            ErrAnalysisAshWeight = 0; // Погрешность измерения массы озоленой навески для анализа (кг)
            analysisDryWeight = 0; // Масса сухой навески для анализа (кг)
            errAnalysisDryWeight = 0; // Изменения массы сухой навески для анализа (кг)

            analysisACs137 = 0; // Удельная активность Cs137 в озоленной навеске для анализа (Бк/кг)
            errAnalysisACs137 = 0;  // Погрешность измерения удельной активности Cs137 в озоленной навеске для анализа (Бк/кг)

            tracer1Name = ""; // Название трейсера Pu
            tracer2Name = ""; // Название трейсера Am
            activityTracer1 = 0; // Активность трейсера Pu
            activityTracer2 = 0; // Активность трейсера Am
            ActivityVolumeTracer1 = 0; // Объемная активность трейсера Pu
            ActivityVolumeTracer2 = 0; // Объемная активность трейсера Am
            volumeTracer1 = 0; // Объем трейсера Pu
            volumeTracer2 = 0; // Объем трейсера Am

            // Uses the same culture-dependent parse as the other default dates.
            DatePu_1 = DateTime.Parse("01.01.2018");
            DatePu_2 = DateTime.Parse("01.01.2018");
            DatePu_3 = DateTime.Parse("01.01.2018");
            aPu238_1 = 0; // Удельная активность Pu-238, первое определение
            aPu238_2 = 0; // Удельная активность Pu-238, второе определение
            aPu238_3 = 0; // Удельная активность Pu-238, третье определение
            errAPu238_1 = 0; // Погрешность измерения удельной активности Pu-238, первое определение
            errAPu238_2 = 0; // Погрешность измерения удельной активности Pu-238, второе определение
            errAPu238_3 = 0; // Погрешность измерения удельной активности Pu-238, третье определение
            aPu239240_1 = 0; // Удельная активность Pu-239+240, первое определение
            aPu239240_2 = 0; // Удельная активность Pu-239+240, второе определение
            aPu239240_3 = 0; // Удельная активность Pu-239+240, третье определение
            errAPu239240_1 = 0; // Погрешность измерения удельной активности Pu-239+240, первое определение
            errAPu239240_2 = 0; // Погрешность измерения удельной активности Pu-239+240, второе определение
            errAPu239240_3 = 0; // Погрешность измерения удельной активности Pu-239+240, третье определение
            aTracer1_1 = 0; // Удельная активность трейсера Pu, первое определение
            aTracer1_2 = 0; // Удельная активность трейсера Pu, второе определение
            aTracer1_3 = 0; // Удельная активность трейсера Pu, третье определение
            errATracer1_1 = 0; // Погрешность измерения Pu трейсера, первое определение
            errATracer1_2 = 0; // Погрешность измерения Pu трейсера, второе определение
            errATracer1_3 = 0; // Погрешность измерения Pu трейсера, третье определение

            averagePu238 = 0; // Средняя удельная активность Pu-238
            uPu238 = 0; // Стандартная неопределенность Pu-238
            averagePu239240 = 0; // Средняя удельная активность Pu-239+240
            uPu239240 = 0; // Стандартная неопределенность Pu-239+240

            // Uses the same culture-dependent parse as the other default dates.
            DateAm241_1 = DateTime.Parse("01.01.2018");
            DateAm241_2 = DateTime.Parse("01.01.2018");
            DateAm241_3 = DateTime.Parse("01.01.2018");
            aAm241_1 = 0; // Удельная активность Am-241, первое определение
            aAm241_2 = 0; // Удельная активность Am-241, второе определение
            aAm241_3 = 0; // Удельная активность Am-241, третье определение
            errAAm241_1 = 0; // Погрешность измерения удельной активности Am-241, первое определение
            errAAm241_2 = 0; // Погрешность измерения удельной активности Am-241, второе определение
            errAAm241_3 = 0; // Погрешность измерения удельной активности Am-241, третье определение
            aTracer2_1 = 0; // Удельная активность трейсера Am, первое определение
            aTracer2_2 = 0; // Удельная активность трейсера Am, второе определение
            aTracer2_3 = 0; // Удельная активность трейсера Am, третье определение
            errATracer2_1 = 0; // Погрешность измерения удельной активности трейсера Am, первое определение
            errATracer2_2 = 0; // Погрешность измерения удельной активности трейсера Am, второе определение
            errATracer2_3 = 0; // Погрешность измерения удельной активности трейсера Am, третье определение

            averageAm241 = 0; // Средняя удельная активность Am-241
            uAm241 = 0; // Стандартная неопределенность Am-241
        }

        /// <summary>
        /// Конструктор для класса Sample с параметрами (для создания очищенной копии объекта).
        /// </summary>
        public Sample(int sampleId, // Id образца в БД
                      string status, // Статус образца (указывается последний проделанный этап)
                      string code, // Код образца
                      string name, // Название участка/вещества
                      string type, // Тип образца
                      DateTimeOffset selectionDate, // Дата отбора образца
                      string site, // Авторы (коллектив исследователей)
                      string person, // Отобравший образец
                      double fullRawWeight, // Масса образца для сушки (кг)
                      double errFullRawWeight, // Погрешность измерения массы образца для сушки (кг)
                      string description, // Описание образца
                      DateTimeOffset dryingDate, // Дата взвешивания образца после высушивания
                      string containerCode, // Код емкости для выпаривания/сушки образца
                      double containerWeight, // Масса пустой емкости для выпаривания/сушки образца (кг)
                      double errContainerWeight, // Погрешность измерения массы пустой емкости для выпаривания/сушки образца (кг)
                      double containerRawWeight, // Масса влажного образца в емкости для выпаривания/сушки образца (кг)
                      double errContainerRawWeight, // Погрешность измерения массы влажного образца в емкости для выпаривания/сушки образца (кг)
                      double rawWeight, // Масса влажного образца (кг)
                      double errRawWeight, // Погрешность измерения массы влажного образца (кг)
                      double containerDryWeight, // Масса высушенного образца в емкости для выпаривания/сушки образца (кг)
                      double errContainerDryWeight, // Погрешность измерения массы высушенного образца в емкости для выпаривания/сушки образца (кг)
                      double dryWeight, // Масса высушенного образца (кг)
                      double errDryWeight, // Погрешность измерения массы влажного образца (кг)
                      double dryingCoefficient, // Коэффициент сушки (получается в результите деления массы сухого образца на массу влажного образца)
                      double errDryingCoefficient, // Погрешность измерения коэффициента сушки
                      DateTimeOffset dateCs137_1, // Дата взвешивания Cs137, первая определения
                      DateTimeOffset dateCs137_2, // Дата взвешивания Cs137, вторая определения
                      DateTimeOffset dateCs137_3, // Дата взвешивания Cs137, третья определения
                      double cs137Weight_1, // Масса навески, первое определения(кг)
                      double cs137Weight_2, // Масса навески, второе определения(кг)
                      double cs137Weight_3, // Масса навески, третье определения(кг)
                      double errCs137Weight_1, // Погрешность измерения массы навески, первое определения(кг)
                      double errCs137Weight_2, // Погрешность измерения массы навески, второе определения(кг)
                      double errCs137Weight_3, // Погрешность измерения массы навески, третье определения(кг)
                      double aCs137_1, // Удельная активность Cs137 в образце, первое определение (Бк/кг)
                      double aCs137_2, // Удельная активность Cs137 в образце, второе определение (Бк/кг)
                      double aCs137_3, // Удельная активность Cs137 в образце, третье определение (Бк/кг)
                      double errACs137_1, // Погрешность измерения удельнай активности Cs137 в образце, первое определение
                      double errACs137_2, // Погрешность измерения удельнай активности Cs137 в образце, второе определение
                      double errACs137_3, // Погрешность измерения удельнай активности Cs137 в образце, третье определение
                      double averageCs137, // Среднее значение удельной активности Cs137 в образце (Бк/кг)
                      double uCs137, // Cтандартная неопределенность Cs137 в образце (Бк/кг)
                      DateTimeOffset ashingDate, // Дата взвешивания образца после озоления
                      string crucibleCode, // Код тигеля для озоления образца
                      double crucibleWeight, // Масса пустого тигеля для озоления образца (кг)
                      double errCrucibleWeight, // Погрешность измерения массы пустого тигеля для озоления образца (кг)
                      double crucibleDryWeight, // Масса образца в тигеле после сушки в муфельной печи (кг)
                      double errCrucibleDryWeight, // Погрешность измерения массы образца в тигеле после сушки в муфельной печи (кг)
                      double ashingDryWeight, // Масса высушенного образца (кг)
                      double errAshingDryWeight, // Погрешность измерения массы высушенного образца (кг)
                      double crucibleAshWeight, // Масса образца в тигеле после озоления в муфельной печи (кг)
                      double errCrucibleAshWeight,// Погрешность измерения массы образца в тигеле после озоления в муфельной печи (кг)
                      double ashWeight, // Масса озоленного образца (кг)
                      double errAshWeight, // Погрешность измерения массы озоленого образца (кг)
                      double ashingCoefficient, // Коэффициент озоления (получается в результате деления массы озоленного образца на масу высушенного образца)
                      double errAshingCoefficient, // Погрешность измерения массы озоленого образца 
                      DateTimeOffset analysisDate, // Дата проезда анализа
                      double analysisAshWeight, // Масса озоленной навески для анализа (кг)
                      double errAnalysisAshWeight, // Погрешность измерения массы озоленой навески для анализа (кг)
                      double analysisDryWeight, // Масса сухой навески для анализа (кг)
                      double errAnalysisDryWeight, // Изменения массы сухой навески для анализа (кг)
                      double analysisACs137, // Удельная активность Cs137 в озоленной навеске для анализа (Бк/кг)
                      double errAnalysisACs137,  // Погрешность измерения удельной активности Cs137 в озоленной навеске для анализа (Бк/кг)
                      string tracer1Name, // Название трейсера Pu
                      string tracer2Name, // Название трейсера Am
                      double activityTracer1, // Активность трейсера Pu
                      double activityTracer2, // Активность трейсера Am
                      double activityVolumeTracer1, // Объемная активность трейсера Pu
                      double activityVolumeTracer2, // Объемная активность трейсера Am
                      double volumeTracer1, // Объем трейсера Pu
                      double volumeTracer2, // Объем трейсера Am
                      DateTimeOffset datePu_1, // Дата анализа Pu, первая определения
                      DateTimeOffset datePu_2, // Дата анализа Pu, вторая определения
                      DateTimeOffset datePu_3, // Дата анализа Pu, третья определения
                      double aPu238_1, // Удельная активность Pu-238, первое определение
                      double aPu238_2, // Удельная активность Pu-238, второе определение
                      double aPu238_3, // Удельная активность Pu-238, третье определение
                      double errAPu238_1, // Погрешность измерения удельной активности Pu-238, первое определение
                      double errAPu238_2, // Погрешность измерения удельной активности Pu-238, второе определение
                      double errAPu238_3, // Погрешность измерения удельной активности Pu-238, третье определение
                      double aPu239240_1, // Удельная активность Pu-239+240, первое определение
                      double aPu239240_2, // Удельная активность Pu-239+240, второе определение
                      double aPu239240_3, // Удельная активность Pu-239+240, третье определение
                      double errAPu239240_1, // Погрешность измерения удельной активности Pu-239+240, первое определение
                      double errAPu239240_2, // Погрешность измерения удельной активности Pu-239+240, второе определение
                      double errAPu239240_3, // Погрешность измерения удельной активности Pu-239+240, третье определение
                      double aTracer1_1, // Удельная активность трейсера Pu, первое определение
                      double aTracer1_2, // Удельная активность трейсера Pu, второе определение
                      double aTracer1_3, // Удельная активность трейсера Pu, третье определение
                      double errATracer1_1, // Погрешность измерения Pu трейсера, первое определение
                      double errATracer1_2, // Погрешность измерения Pu трейсера, второе определение
                      double errATracer1_3, // Погрешность измерения Pu трейсера, третье определение
                      double averagePu238, // Средняя удельная активность Pu-238
                      double uPu238, // Стандартная неопределенность Pu-238
                      double averagePu239240, // Средняя удельная активность Pu-239+240
                      double uPu239240, // Стандартная неопределенность Pu-239+240
                      DateTimeOffset dateAm241_1, // Дата анализа Am, первая определения
                      DateTimeOffset dateAm241_2, // Дата анализа Am, вторая определения
                      DateTimeOffset dateAm241_3, // Дата анализа Am, третья определения
                      double aAm241_1, // Удельная активность Am-241, первое определение
                      double aAm241_2, // Удельная активность Am-241, второе определение
                      double aAm241_3, // Удельная активность Am-241, третье определение
                      double errAAm241_1, // Погрешность измерения удельной активности Am-241, первое определение
                      double errAAm241_2, // Погрешность измерения удельной активности Am-241, второе определение
                      double errAAm241_3, // Погрешность измерения удельной активности Am-241, третье определение
                      double aTracer2_1, // Удельная активность трейсера Am, первое определение
                      double aTracer2_2, // Удельная активность трейсера Am, второе определение
                      double aTracer2_3, // Удельная активность трейсера Am, третье определение
                      double errATracer2_1, // Погрешность измерения удельной активности трейсера Am, первое определение
                      double errATracer2_2, // Погрешность измерения удельной активности трейсера Am, второе определение
                      double errATracer2_3, // Погрешность измерения удельной активности трейсера Am, третье определение
                      double averageAm241, // Средняя удельная активность Am-241
                      double uAm241) // Стандартная неопределенность Am-241
        {
            // Copies every value as given. Derived fields such as averages, coefficients and
            // uncertainties are not recomputed here, so a copy keeps whatever was passed even if
            // it disagrees with the inputs.
            this.sampleId = sampleId;
            this.status = status;
            this.code = code;
            this.name = name;
            this.type = type;
            this.selectionDate = selectionDate;
            this.site = site;
            this.person = person;
            this.fullRawWeight = fullRawWeight;
            this.errFullRawWeight = errFullRawWeight;
            this.description = description;
            this.dryingDate = dryingDate;
            this.containerCode = containerCode;
            this.containerWeight = containerWeight;
            this.errContainerWeight = errContainerWeight;
            this.containerRawWeight = containerRawWeight;
            this.errContainerRawWeight = errContainerRawWeight;
            this.rawWeight = rawWeight;
            this.errRawWeight = errRawWeight;
            this.containerDryWeight = containerDryWeight;
            this.errContainerDryWeight = errContainerDryWeight;
            this.dryWeight = dryWeight;
            this.errDryWeight = errDryWeight;
            // Taken as passed, not recomputed from the weights above.
            this.dryingCoefficient = dryingCoefficient;
            this.errDryingCoefficient = errDryingCoefficient;
            this.DateCs137_1 = dateCs137_1;
            this.DateCs137_2 = dateCs137_2;
            this.DateCs137_3 = dateCs137_3;
            this.cs137Weight_1 = cs137Weight_1;
            this.cs137Weight_2 = cs137Weight_2;
            this.cs137Weight_3 = cs137Weight_3;
            this.errCs137Weight_1 = errCs137Weight_1;
            this.errCs137Weight_2 = errCs137Weight_2;
            this.errCs137Weight_3 = errCs137Weight_3;
            this.aCs137_1 = aCs137_1;
            this.aCs137_2 = aCs137_2;
            this.aCs137_3 = aCs137_3;
            this.errACs137_1 = errACs137_1;
            this.errACs137_2 = errACs137_2;
            this.errACs137_3 = errACs137_3;
            // Taken as passed. Call GetAvgCs137 to bring it in line with the three readings.
            this.averageCs137 = averageCs137;
            this.uCs137 = uCs137;
            this.ashingDate = ashingDate;
            this.crucibleCode = crucibleCode;
            this.crucibleWeight = crucibleWeight;
            this.errCrucibleWeight = errCrucibleWeight;
            this.crucibleDryWeight = crucibleDryWeight;
            this.errCrucibleDryWeight = errCrucibleDryWeight;
            this.ashingDryWeight = ashingDryWeight;
            this.errAshingDryWeight = errAshingDryWeight;
            this.crucibleAshWeight = crucibleAshWeight;
            this.errCrucibleAshWeight = errCrucibleAshWeight;
            this.ashWeight = ashWeight;
            this.errAshWeight = errAshWeight;
            this.ashingCoefficient = ashingCoefficient;
            this.errAshingCoefficient = errAshingCoefficient;
            this.analysisDate = analysisDate;
            // Assigns through the properties. They only pass the value through, so the effect
            // matches the field assignments.
            this.AnalysisAshWeight = analysisAshWeight;
            this.ErrAnalysisAshWeight = errAnalysisAshWeight;
            this.analysisDryWeight = analysisDryWeight;
            this.errAnalysisDryWeight = errAnalysisDryWeight;
            this.analysisACs137 = analysisACs137;
            this.errAnalysisACs137 = errAnalysisACs137;
            this.tracer1Name = tracer1Name;
            this.tracer2Name = tracer2Name;
            this.activityTracer1 = activityTracer1;
            this.activityTracer2 = activityTracer2;
            this.ActivityVolumeTracer1 = activityVolumeTracer1;
            this.ActivityVolumeTracer2 = activityVolumeTracer2;
            this.volumeTracer1 = volumeTracer1;
            this.volumeTracer2 = volumeTracer2;
            this.DatePu_1 = datePu_1;
            this.DatePu_2 = datePu_2;
            this.DatePu_3 = datePu_3;
            this.aPu238_1 = aPu238_1;
            this.aPu238_2 = aPu238_2;
            this.aPu238_3 = aPu238_3;
            this.errAPu238_1 = errAPu238_1;
            this.errAPu238_2 = errAPu238_2;
            this.errAPu238_3 = errAPu238_3;
            this.aPu239240_1 = aPu239240_1;
            this.aPu239240_2 = aPu239240_2;
            this.aPu239240_3 = aPu239240_3;
            this.errAPu239240_1 = errAPu239240_1;
            this.errAPu239240_2 = errAPu239240_2;
            this.errAPu239240_3 = errAPu239240_3;
            this.aTracer1_1 = aTracer1_1;
            this.aTracer1_2 = aTracer1_2;
            this.aTracer1_3 = aTracer1_3;
            this.errATracer1_1 = errATracer1_1;
            this.errATracer1_2 = errATracer1_2;
            this.errATracer1_3 = errATracer1_3;
            // Averages and uncertainties are copied as given and are not derived from the readings
            // above.
            this.averagePu238 = averagePu238;
            this.uPu238 = uPu238;
            this.averagePu239240 = averagePu239240;
            this.uPu239240 = uPu239240;
            this.DateAm241_1 = dateAm241_1;
            this.DateAm241_2 = dateAm241_2;
            this.DateAm241_3 = dateAm241_3;
            this.aAm241_1 = aAm241_1;
            this.aAm241_2 = aAm241_2;
            this.aAm241_3 = aAm241_3;
            this.errAAm241_1 = errAAm241_1;
            this.errAAm241_2 = errAAm241_2;
            this.errAAm241_3 = errAAm241_3;
            this.aTracer2_1 = aTracer2_1;
            this.aTracer2_2 = aTracer2_2;
            this.aTracer2_3 = aTracer2_3;
            this.errATracer2_1 = errATracer2_1;
            this.errATracer2_2 = errATracer2_2;
            this.errATracer2_3 = errATracer2_3;
            this.averageAm241 = averageAm241;
            this.uAm241 = uAm241;
        }
        #endregion
    }
}
