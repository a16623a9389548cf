/*
 * Builds a plant performance report for one date range by querying Firebird databases kept under a
 * folder chosen by _token. The Testa methods only check whether any rows fall in the range.
 * CalculaProducao fills Materiais, the production totals and the worked hours.
 * CalculaConsumoEnergia and CalculaConsumoCombustivel fill the consumption totals, and
 * ListaOcorrencias ranks stoppage codes. CalculaCustos and CalculaIndicesDesempenho only read
 * those public properties, so they give meaningful numbers only after the Calcula methods have run
 * on the same instance. All results are left in public properties rather than returned, except the
 * occurrence ranking.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RelatorioDesempenho
{
    public class Relatorio
    {
        //Declarações
        // Host of the plants' Firebird server; the setting LANDEVO_BANCO_DADOS points it elsewhere.
        private static readonly string _servidorBanco = Environment.GetEnvironmentVariable("LANDEVO_BANCO_DADOS") ?? "banco-dados.example";
        /// <summary>
        /// Names the folder under /etc/dados that holds every database of this plant except the
        /// shared language database.
        /// </summary>
        private string _token;
        private int _capacidadeUsina;
        /// <summary>
        /// Selects the production schema: "Mx3000Series", "Mx3200" and "Mx5000" each get their own
        /// date column, silo columns and material set below.
        /// </summary>
        private string _bancoProducao;

        //Datas
        public String DataInicial { get; set; }
        /// <summary>
        /// Both bounds are 17-digit yyyyMMddHHmmssfff text, the format StringParaDate parses. Every
        /// query compares them with strict inequalities, so rows stamped exactly at a bound are
        /// left out.
        /// </summary>
        public String DataFinal { get; set; }

        //Dados Produção
        public Double ProducaoTotal { get; set; }
        public Double ProducaoMedia { get; set; }
        public Double ProducaoMaxima { get; set; }
        public String DataProducaoMaxima { get; set; }
        public Double ProducaoMinima { get; set; }
        public String DataProducaoMinima { get; set; }
        public Int32 DiasTrabalhados { get; set; }
        public Double HorasTrabalhadas { get; set; }
        public Double MediaHorasTrabalhadas { get; set; }
        /// <summary>
        /// Total quantity per material name, filled and later pruned by CalculaProducao.
        /// CalculaCustos and CalculaIndicesDesempenho sum it by name.
        /// </summary>
        public Dictionary<String, Double> Materiais { get; set; } = new Dictionary<string, Double>();

        //Dados Energia
        public Double ConsumoEnergiaTotal { get; set; }
        public Double ConsumoEnergiaMedio { get; set; }
        public Double ConsumoEnergiaMaximo { get; set; }
        public String DataConsumoEnergiaMaximo { get; set; }

        //Dados Combustível
        public Double ConsumoCombustivelTotal { get; set; }
        public Double ConsumoCombustivelMedio { get; set; }
        public Double ConsumoCombustivelMaximo { get; set; }
        public String DataConsumoCombustivelMaximo { get; set; }

        //Dados Indices de Desempenho
        public Double Produtividade { get; set; }
        public Double Eficiencia { get; set; }
        /// <summary>
        /// Cost per unit of production for the main binder, the other materials, energy and fuel,
        /// in that order, written by CalculaCustos.
        /// </summary>
        public Double[] Custos { get; set; } = new double[4] { 0, 0, 0, 0 };
        public Double Custo { get; set; }

        //Dados Ocorrências
        public Int32 NumeroOcorrencias { get; set; }
        public Double TempoTotalOcorrencias { get; set; }

        /// <summary>
        /// Unit prices in the same four slots as Custos, taken from the caller. They are multiplied
        /// by quantities, never written back.
        /// </summary>
        private Double[] _custos = new double[4] { 0, 0, 0, 0};
        /// <summary>
        /// Each entry is used both as a database file name and as the table name inside it.
        /// </summary>
        private List<String> _bancosEnergia = new List<string>();
        private List<String> _bancosCombustivel = new List<string>();

        /// <summary>
        /// Keeps the caller's array and lists themselves rather than copies, so later changes the
        /// caller makes to them are seen here.
        /// </summary>
        public Relatorio(String token, Int32 capacidadeUsina, Double[] custos,
            String bancoProducao, List<String> bancosEnergia, List<String> bancosCombustivel, String dataInicial, String dataFinal)
        {
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            _token = token;
            _capacidadeUsina = capacidadeUsina;
            _custos = custos;
            _bancoProducao = bancoProducao;
            _bancosEnergia = bancosEnergia;
            _bancosCombustivel = bancosCombustivel;
        }

        /// <summary>
        /// Returns true as soon as the production table holds at least one row strictly inside the
        /// period. It opens one connection per call.
        /// </summary>
        public bool TestaDadosProducao() {
            /*
            Testa se a usina trabalhou no período selecionado*/

            bool usinaTrabalhou = false;
            String nomeColunaData;

            // Only Mx3000Series stores its timestamp in Data_String. Every other schema name uses
            // Data.
            if (_bancoProducao == "Mx3000Series")
            {
                nomeColunaData = "Data_String";
            }
            else {
                nomeColunaData = "Data";
            }

            // The production database lives one level deeper than the meter databases, in
            // <token>/<schema>/Dados.fdb.
            using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/" + _bancoProducao + @"/Dados.fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
            {
                conn.Open();

                using (FbCommand fbCommand = new FbCommand(@"SELECT COUNT(*) FROM Tabela WHERE " + nomeColunaData + @" > @dataInicial AND " + nomeColunaData + @" < @dataFinal", conn))
                {
                    fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                    fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                    int count = Convert.ToInt32(fbCommand.ExecuteScalar());

                    if (count > 0)
                    {
                        usinaTrabalhou = true;
                    }
                }
            }
            return usinaTrabalhou;
        }

        /// <summary>
        /// Returns true when at least one energy database has a row in the period. Every database
        /// in the list is opened even after a hit, and an empty list gives false.
        /// </summary>
        public bool TestaDadosEnergia() {
            bool medidasRealizadas = false;

            foreach (String bancoEnergia in _bancosEnergia)
            {
                // The file <token>/<name>.fdb holds a table with the same name.
                using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/" + bancoEnergia + @".fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
                {
                    conn.Open();

                    using (FbCommand fbCommand = new FbCommand(@"SELECT COUNT(*) FROM " + bancoEnergia + @" WHERE Data > @dataInicial AND Data < @dataFinal", conn))
                    {
                        fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                        fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                        int count = Convert.ToInt32(fbCommand.ExecuteScalar());

                        if (count > 0)
                        {
                            medidasRealizadas = true;
                        }
                    }
                }
            }

            return medidasRealizadas;
        }

        /// <summary>
        /// Same test as TestaDadosEnergia, applied to the fuel databases. Any one with rows makes
        /// the result true, and an empty list gives false.
        /// </summary>
        public bool TestaDadosCombustivel()
        {
            bool medidasRealizadas = false;

            foreach (String bancoCombustivel in _bancosCombustivel)
            {
                using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/" + bancoCombustivel + @".fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
                {
                    conn.Open();

                    using (FbCommand fbCommand = new FbCommand(@"SELECT COUNT(*) FROM " + bancoCombustivel + @" WHERE Data > @dataInicial AND Data < @dataFinal", conn))
                    {
                        fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                        fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                        int count = Convert.ToInt32(fbCommand.ExecuteScalar());

                        if (count > 0)
                        {
                            medidasRealizadas = true;
                        }
                    }
                }
            }
            return medidasRealizadas;
        }

        /// <summary>
        /// Walks the production rows once in time order, building daily totals, worked time and
        /// material sums. Materiais.Add throws if a key already exists, and the totals only grow,
        /// so each instance should run this once.
        /// </summary>
        public void CalculaProducao()
        {
            /*
            Preenche as variáveis relacionadas à produção*/

            String nomeColunaData = String.Empty;
            String nomeSiloPeso = String.Empty;
            Int32 numeroDeSilos = 0;

            // Seeds the fixed materials with zero so the per-row additions below can use the
            // indexer. A schema name outside these three seeds nothing and leaves the column names
            // empty.
            switch (_bancoProducao)
            {
                case "Mx3000Series":
                    nomeColunaData = "Data_String";
                    nomeSiloPeso = "Tot_S";
                    numeroDeSilos = 7;
                    Materiais.Add("CAP", 0);
                    Materiais.Add("Filler", 0);
                    Materiais.Add("Fibra", 0);
                    Materiais.Add("Finos", 0);
                    break;

                case "Mx3200":
                    nomeColunaData = "Data";
                    nomeSiloPeso = "P_Silo";
                    numeroDeSilos = 5;
                    Materiais.Add("CAP", 0);
                    Materiais.Add("Filler", 0);
                    break;

                case "Mx5000":
                    nomeColunaData = "Data";
                    nomeSiloPeso = "Par_S";
                    numeroDeSilos = 7;
                    Materiais.Add("Cimento", 0);
                    Materiais.Add("Água", 0);
                    Materiais.Add("Aditivo", 0);
                    break;
            }

            String dataAtual = String.Empty;
            String anoAtual = String.Empty;
            String mesAtual = String.Empty;
            String diaAtual = String.Empty;
            String dataAnterior = String.Empty;
            Double intervalo = 0;
            Double parcialAnterior = 0;
            Double producaoDia = 0;
            int diaDeProducao = 0;


            using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/" + _bancoProducao + @"/Dados.fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
            {
                conn.Open();

                // Ordering by timestamp and then Fase matters, because the day change and the
                // interval sums compare each row with the one before it.
                using (FbCommand fbCommand = new FbCommand(@"SELECT * FROM Tabela WHERE " + nomeColunaData + @" > @dataInicial AND " + nomeColunaData + @" < @dataFinal ORDER BY " + nomeColunaData + ", Fase", conn))
                {
                    fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                    fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                    using (FbDataReader fbDataReader = fbCommand.ExecuteReader())
                    {
                        while (fbDataReader.Read())
                        {
                            //Separa a data
                            String dataConcatenada = fbDataReader[nomeColunaData].ToString();
                            // The first eight characters are yyyyMMdd, and days are told apart by
                            // comparing these three parts with the previous row.
                            string anoTemporarioAtual = dataConcatenada.Substring(0, 4);
                            String mesTemporarioAtual = dataConcatenada.Substring(4, 2);
                            String diaTemporarioAtual = dataConcatenada.Substring(6, 2);
                            Double parcialAtual = Convert.ToDouble(fbDataReader["Parcial"]);
                            int faseAtual = Convert.ToInt32(fbDataReader["Fase"]);

                            // The first row seeds the current and previous dates, so the first
                            // interval adds zero, and under Mx3200 the previous reading, so a first
                            // phase 2 row adds no production.
                            if (dataAtual == String.Empty)
                            {
                                parcialAnterior = parcialAtual;
                                dataAtual = dataConcatenada;
                                diaAtual = diaTemporarioAtual;
                                mesAtual = mesTemporarioAtual;
                                anoAtual = anoTemporarioAtual;
                                dataAnterior = dataConcatenada;
                            }

                            //Fase = 1 == Tempo que a usina ficou ligada

                            if (faseAtual == 1)
                            {
                                // dataAtual still holds the previous row's time here, so each
                                // phase 1 row adds the span from the last phase 1 row to the row
                                // just before it. For rows at 10:00 F1, 10:05 F2, 10:20 F1 and
                                // 10:30 F2, this adds 0, then 5 minutes, and the closing step
                                // after the loop adds 10, giving 15 minutes.
                                intervalo += StringParaDate(dataAtual).Subtract(StringParaDate(dataAnterior)).TotalMilliseconds;
                                dataAnterior = dataConcatenada;
                            }

                            // Mx3200 stores a running counter in Parcial, so production is the
                            // rise between the previous row and a phase 2 row. Other schemas store
                            // per-row amounts, which are added further down.
                            if (faseAtual == 2 && _bancoProducao == "Mx3200")
                            {
                                producaoDia += parcialAtual - parcialAnterior;
                            }

                            //Lê os dados de todos os materiais a serem utilizados
                            switch (_bancoProducao)
                            {
                                case "Mx3000Series":
                                    Materiais["CAP"] += Convert.ToDouble(fbDataReader["Par_Asf"]);
                                    Materiais["Filler"] += Convert.ToDouble(fbDataReader["Par_Fil"]);
                                    Materiais["Fibra"] += Convert.ToDouble(fbDataReader["Par_Fibra"]);
                                    Materiais["Finos"] += Convert.ToDouble(fbDataReader["Par_Fin"]);
                                    break;

                                case "Mx3200":
                                    Materiais["CAP"] += Convert.ToDouble(fbDataReader["Par_Asf"]);
                                    Materiais["Filler"] += Convert.ToDouble(fbDataReader["Par_Fin"]);
                                    break;

                                case "Mx5000":
                                    //O nome da coluna que armazena o cimento é Par_S8, diferente do padrão Par_S, por isso se fez necessária a seguinte alteração no for

                                    Materiais["Cimento"] += Convert.ToDouble(fbDataReader["Par_S8"]);
                                    Materiais["Água"] += Convert.ToDouble(fbDataReader["Par_H2O"]);
                                    Materiais["Aditivo"] += Convert.ToDouble(fbDataReader["Par_Adt"]);
                                    break;


                            }

                            // Each silo has a name column Sil<j> and a weight column
                            // <nomeSiloPeso><j>. Mx3200 reads Sil0 to Sil4 with P_Silo0 to
                            // P_Silo4, and Mx5000 reads Sil1 to Sil7 with Par_S1 to Par_S7.
                            for (int i = 0; i < numeroDeSilos; i++)
                            {
                                int j;
                                if (_bancoProducao != "Mx5000")
                                {
                                    j = i;
                                }
                                else
                                {
                                    j = i + 1;
                                }

                                String nomeMaterial = fbDataReader[String.Format("Sil{0}", j)].ToString();
                                // A "-" name marks an empty silo. Silos carrying the same material
                                // name add into one entry.
                                if (nomeMaterial != "-")
                                {

                                    if (!Materiais.Keys.Contains(nomeMaterial))
                                    {
                                        Materiais.Add(nomeMaterial, Convert.ToDouble(fbDataReader[nomeSiloPeso + j.ToString()]));
                                    }
                                    else
                                    {
                                        Materiais[nomeMaterial] += Convert.ToDouble(fbDataReader[nomeSiloPeso + j.ToString()]);
                                    }
                                }
                            }

                            //Quando o dia termina, calcula a produção total, separa os dados do dia anterior e limpa a variável de data
                            if (diaTemporarioAtual != diaAtual || mesTemporarioAtual != mesAtual || anoTemporarioAtual != anoAtual)
                            {
                                // Runs on the first row of a new day, closing the day that ended
                                // with the previous row, which is why diaAtual and mesAtual still
                                // name that day.
                                ProducaoTotal += producaoDia;
                                // A minimum of 0 is treated as not yet set, so the first closed
                                // day always becomes the minimum.
                                if (producaoDia < ProducaoMinima || ProducaoMinima == 0)
                                {
                                    ProducaoMinima = producaoDia;
                                    DataProducaoMinima = diaAtual + "/" + mesAtual;
                                }
                                if (producaoDia > ProducaoMaxima)
                                {
                                    ProducaoMaxima = producaoDia;
                                    DataProducaoMaxima = diaAtual + "/" + mesAtual;
                                }
                                producaoDia = 0;
                                // Counts day changes, so DiasTrabalhados is the number of distinct
                                // days that have rows, not the number of calendar days in the
                                // period.
                                diaDeProducao++;
                            }

                            // Every row counts, the first row of a new day included: its Parcial
                            // goes to the new day, and under Mx3200 it is the reading the next
                            // difference is taken from.
                            if (_bancoProducao == "Mx3200")
                            {
                                parcialAnterior = parcialAtual;
                            }
                            else
                            {
                                producaoDia += parcialAtual;
                            }

                            dataAtual = dataConcatenada;
                            anoAtual = anoTemporarioAtual;
                            mesAtual = mesTemporarioAtual;
                            diaAtual = diaTemporarioAtual;
                        }
                    }
                }
            }

            // The last day never meets a day change inside the loop, so it is closed here the same
            // way.
            ProducaoTotal += producaoDia;
            if (producaoDia < ProducaoMinima || ProducaoMinima == 0)
            {
                ProducaoMinima = producaoDia;
                DataProducaoMinima = diaAtual + "/" + mesAtual;
            }
            if (producaoDia > ProducaoMaxima)
            {
                ProducaoMaxima = producaoDia;
                DataProducaoMaxima = diaAtual + "/" + mesAtual;
            }

            // With no rows, both dates are still empty and parsing them would throw, so the final
            // interval is skipped.
            if (dataAtual != String.Empty)
            {
                intervalo += StringParaDate(dataAtual).Subtract(StringParaDate(dataAnterior)).TotalMilliseconds;
            }
            diaDeProducao++;

            DiasTrabalhados = diaDeProducao;
            // If no rows were read, no time is added and DiasTrabalhados is still 1 because of the
            // increment above, so the averages divide by 1.
            ProducaoMedia = ProducaoTotal / DiasTrabalhados;

            // intervalo is in milliseconds. For example, 5,400,000 ms gives 1.5 hours.
            TimeSpan t = TimeSpan.FromMilliseconds(intervalo);

            HorasTrabalhadas = t.TotalHours;
            MediaHorasTrabalhadas = HorasTrabalhadas / DiasTrabalhados;

            if (_bancoProducao == "Mx3200")
            {
                // Only Mx3200 values are divided by 1000, after the averages are taken, so the
                // averages scale the same way.
                ProducaoTotal = ProducaoTotal / 1000;
                ProducaoMedia = ProducaoMedia / 1000;
                ProducaoMaxima = ProducaoMaxima / 1000;
                ProducaoMinima = ProducaoMinima / 1000;
            }

            // Iterates over a copy of the keys, because removing from the dictionary while
            // enumerating it directly throws InvalidOperationException. Materials that summed to
            // zero or less are dropped here.
            foreach (String material in Materiais.Keys.ToList())
            {
                if (Materiais[material] <= 0)
                {
                    Materiais.Remove(material);
                }
                else if (_bancoProducao == "Mx3200")
                {
                    Materiais[material] = Materiais[material] / 1000;
                }
            }
        }

        /// <summary>
        /// Each energy database holds readings of a rising counter (EnergiaAp). A day's consumption
        /// is its last reading minus its first, and days are summed across all meters.
        /// </summary>
        public void CalculaConsumoEnergia()
        {
            // Keyed by the yyyyMMdd prefix, so readings from different meters on the same day add
            // into one entry.
            Dictionary<String, Double> consumosPorDia = new Dictionary<string, double>();

            foreach (String bancoEnergia in _bancosEnergia)
            {
                String diaAtual = String.Empty;
                Double medicaoInicioDia = 0;
                Double medicaoFimDia = 0;
                Double consumoAtual = 0;

                using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/" + bancoEnergia + @".fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
                {
                    conn.Open();

                    using (FbCommand fbCommand = new FbCommand(@"SELECT * FROM " + bancoEnergia + @" WHERE Data > @dataInicial AND Data < @dataFinal", conn))
                    {
                        fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                        fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                        using (FbDataReader fbDataReader = fbCommand.ExecuteReader())
                        {
                            while (fbDataReader.Read())
                            {
                                // The first eight characters are the day, which decides when a day
                                // closes.
                                String diaTemp = fbDataReader["Data"].ToString().Substring(0, 8);
                                Double energiaReadTemp = Convert.ToDouble(fbDataReader["EnergiaAp"]);

                                if (diaAtual == String.Empty)
                                {
                                    diaAtual = diaTemp;
                                    medicaoInicioDia = energiaReadTemp;
                                }
                                if (diaTemp != diaAtual)
                                {
                                    // The closed day is measured from its own first reading, and
                                    // the new day starts from this one.
                                    ConsumoEnergiaTotal += medicaoFimDia - medicaoInicioDia;
                                    consumoAtual = medicaoFimDia - medicaoInicioDia;
                                    if (!consumosPorDia.ContainsKey(diaAtual))
                                    {
                                        consumosPorDia.Add(diaAtual, consumoAtual);
                                    }
                                    else
                                    {
                                        consumosPorDia[diaAtual] += consumoAtual;
                                    }
                                    medicaoInicioDia = energiaReadTemp;
                                }
                                diaAtual = diaTemp;
                                medicaoFimDia = energiaReadTemp;
                            }
                        }
                    }
                }
                // Closes the last day of this meter. If the meter had no rows, this adds 0 under
                // an empty key.
                consumoAtual = medicaoFimDia - medicaoInicioDia;
                ConsumoEnergiaTotal += consumoAtual;
                // An empty key holding 0 never becomes the maximum, because the test below is
                // strictly greater than and starts from 0, so its Substring is never reached.
                if (!consumosPorDia.ContainsKey(diaAtual))
                {
                    consumosPorDia.Add(diaAtual, consumoAtual);
                }
                else
                {
                    consumosPorDia[diaAtual] += consumoAtual;
                }
            }

            // Picks the day with the largest summed consumption and formats its key yyyyMMdd as
            // dd/MM.
            foreach (String dia in consumosPorDia.Keys)
            {
                if (consumosPorDia[dia] > ConsumoEnergiaMaximo)
                {
                    ConsumoEnergiaMaximo = consumosPorDia[dia];
                    DataConsumoEnergiaMaximo = dia.Substring(6, 2) + "/" + dia.Substring(4, 2);
                }
            }

            // Extends DataFinal to the last millisecond of its day, so whole calendar days are
            // counted. If DataInicial is midnight of one day and DataFinal falls two days later,
            // Days is 2 and numeroDeDias is 3.
            String dataFinalFormatada = DataFinal.Substring(0, 8) + @"235959999";
            int numeroDeDias = StringParaDate(dataFinalFormatada).Subtract(StringParaDate(DataInicial)).Days + 1;

            // The average spans calendar days in the period, not only days with readings. All
            // three energy figures are divided by 1000, and the average is taken before the total
            // is scaled.
            ConsumoEnergiaMedio = (ConsumoEnergiaTotal / numeroDeDias) / 1000;
            ConsumoEnergiaTotal = ConsumoEnergiaTotal / 1000;
            ConsumoEnergiaMaximo = ConsumoEnergiaMaximo / 1000;
        }

        /// <summary>
        /// Same day-by-day method as CalculaConsumoEnergia, applied to the Totalizador counter of
        /// each fuel database.
        /// </summary>
        public void CalculaConsumoCombustivel()
        {
            Dictionary<String, Double> consumosPorDia = new Dictionary<string, double>();

            foreach (String bancoCombustivel in _bancosCombustivel)
            {
                String diaAtual = String.Empty;
                Double medicaoInicioDia = 0;
                Double medicaoFimDia = 0;
                Double consumoAtual = 0;

                using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/" + bancoCombustivel + @".fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
                {
                    conn.Open();

                    using (FbCommand fbCommand = new FbCommand(@"SELECT * FROM " + bancoCombustivel + @" WHERE Data > @dataInicial AND Data < @dataFinal", conn))
                    {
                        fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                        fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                        using (FbDataReader fbDataReader = fbCommand.ExecuteReader())
                        {
                            while (fbDataReader.Read())
                            {
                                String diaTemp = fbDataReader["Data"].ToString().Substring(0, 8);
                                Double combustivelReadTemp = Convert.ToDouble(fbDataReader["Totalizador"]);

                                if (diaAtual == String.Empty)
                                {
                                    diaAtual = diaTemp;
                                    medicaoInicioDia = combustivelReadTemp;
                                }
                                if (diaTemp != diaAtual)
                                {
                                    ConsumoCombustivelTotal += medicaoFimDia - medicaoInicioDia;
                                    consumoAtual = medicaoFimDia - medicaoInicioDia;
                                    if (!consumosPorDia.ContainsKey(diaAtual))
                                    {
                                        consumosPorDia.Add(diaAtual, consumoAtual);
                                    }
                                    else
                                    {
                                        consumosPorDia[diaAtual] += consumoAtual;
                                    }
                                    medicaoInicioDia = combustivelReadTemp;
                                }
                                diaAtual = diaTemp;
                                medicaoFimDia = combustivelReadTemp;
                            }
                        }
                    }
                }
                consumoAtual = medicaoFimDia - medicaoInicioDia;
                ConsumoCombustivelTotal += consumoAtual;
                if (!consumosPorDia.ContainsKey(diaAtual))
                {
                    consumosPorDia.Add(diaAtual, consumoAtual);
                }
                else
                {
                    consumosPorDia[diaAtual] += consumoAtual;
                }
            }

            foreach (String dia in consumosPorDia.Keys)
            {
                if (consumosPorDia[dia] > ConsumoCombustivelMaximo)
                {
                    ConsumoCombustivelMaximo = consumosPorDia[dia];
                    DataConsumoCombustivelMaximo = dia.Substring(6, 2) + "/" + dia.Substring(4, 2);
                }
            }
            String dataFinalFormatada = DataFinal.Substring(0, 8) + @"235959999";
            int numeroDeDias = StringParaDate(dataFinalFormatada).Subtract(StringParaDate(DataInicial)).Days + 1;

            // Unlike energy, the fuel figures are not divided by 1000.
            ConsumoCombustivelMedio = ConsumoCombustivelTotal / numeroDeDias;
        }

        /// <summary>
        /// Groups occurrence rows by code into episodes and returns two maps. "Quantidade" maps the
        /// top five codes by count to their share of all episodes. "Tempo" maps the top five by
        /// time to their share of total time. Both maps use the Portuguese text for each code as
        /// the key. It also sets NumeroOcorrencias and TempoTotalOcorrencias.
        /// </summary>
        public Dictionary<String, Dictionary<String, Double>> ListaOcorrencias()
        {

            Dictionary<String, Dictionary<String, Double>> listaOcorrenciasFinal = new Dictionary<string, Dictionary<string, double>>();

            listaOcorrenciasFinal.Add("Quantidade", new Dictionary<string, double>());
            listaOcorrenciasFinal.Add("Tempo", new Dictionary<string, double>());

            // Per code the array holds the episode count, the accumulated milliseconds and the
            // last timestamp as a number. The timestamp is turned back into text for parsing.
            Dictionary<String, Int64[]> ocorrenciasFiltradas = new Dictionary<string, Int64[]>();

            NumeroOcorrencias = 0;
            Int64 tempoTotalOcorrencias = 0;

            using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/Ocorrencias.fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
            {
                conn.Open();
                using (FbCommand fbCommand = new FbCommand(@"SELECT * FROM Ocorrencias WHERE Data > @dataInicial AND Data < @dataFinal ORDER BY Data", conn))
                {
                    fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                    fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                    using (FbDataReader fbDataReader = fbCommand.ExecuteReader())
                    {
                        while (fbDataReader.Read())
                        {
                            String dataOcorrencia = fbDataReader["Data"].ToString();
                            String ocorrenciaAtual = fbDataReader["Ocorrencia"].ToString();

                            if (ocorrenciasFiltradas.ContainsKey(ocorrenciaAtual))
                            {
                                TimeSpan intervalo = StringParaDate(dataOcorrencia).Subtract(StringParaDate(ocorrenciasFiltradas[ocorrenciaAtual][2].ToString()));
                                Int64 quantidade;
                                Int64 tempo;
                                // A gap over 90 s starts a new episode worth a flat 60,000 ms. A
                                // shorter gap extends the current one by its length. For a code
                                // seen at 0 s, 30 s, 60 s and 5 min, the sums are 60,000 + 30,000
                                // + 30,000 + 60,000 = 180,000 ms in 2 episodes.
                                if (intervalo.TotalMilliseconds > 90000)
                                {
                                    quantidade = ocorrenciasFiltradas[ocorrenciaAtual][0] + 1;
                                    tempo = ocorrenciasFiltradas[ocorrenciaAtual][1] + 60000;

                                    NumeroOcorrencias++;
                                    tempoTotalOcorrencias += 60000;
                                }
                                else
                                {
                                    quantidade = ocorrenciasFiltradas[ocorrenciaAtual][0];
                                    tempo = ocorrenciasFiltradas[ocorrenciaAtual][1] + Convert.ToInt64(intervalo.TotalMilliseconds);
                                    tempoTotalOcorrencias += Convert.ToInt64(intervalo.TotalMilliseconds);
                                }
                                // The timestamp is always updated, so each gap is measured from
                                // the code's latest row, not from the start of its episode.
                                ocorrenciasFiltradas[ocorrenciaAtual] = new Int64[] { quantidade, tempo, Convert.ToInt64(dataOcorrencia) };

                            }
                            else
                            {
                                ocorrenciasFiltradas.Add(ocorrenciaAtual, new Int64[] { 1, 60000, Convert.ToInt64(dataOcorrencia) });
                                NumeroOcorrencias++;
                                tempoTotalOcorrencias += 60000;
                            }
                        }
                    }
                }
            }

            // Both rankings keep at most five codes. The keys are already unique, so Distinct
            // changes nothing.
            List<String> ocorrenciasPorQuantidade = ocorrenciasFiltradas.OrderByDescending(i => i.Value[0]).Take(5).Select(ocorrenciasAux => ocorrenciasAux.Key).Distinct().ToList();
            List<String> ocorrenciasPorTempo = ocorrenciasFiltradas.OrderByDescending(i => i.Value[1]).Take(5).Select(ocorrenciasAux => ocorrenciasAux.Key).Distinct().ToList();

            Double quantidadeOcorrenciaAtual = 0;
            Double tempoOcorrenciaAtual = 0;

            // The text for each code comes from the shared Idioma.fdb, outside the plant folder,
            // in table Lingua.
            using (FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/repos/bancos/Idioma.fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0"))
            {
                conn.Open();

                foreach (String ocorrenciaAtual in ocorrenciasPorQuantidade)
                {
                    using (FbCommand fbCommand = new FbCommand(@"SELECT Portugues FROM Lingua WHERE Id = @id", conn)) {
                        fbCommand.Parameters.AddWithValue("@id", ocorrenciaAtual);

                        using (FbDataReader fbDataReader = fbCommand.ExecuteReader())
                        {
                            // A code with no entry in Lingua is left out of the result, so a map
                            // can hold fewer than five entries.
                            if (fbDataReader.Read())
                            {
                                // The share is a fraction, not a percentage. For example, 3
                                // episodes out of 12 gives 0.25. With no rows both rankings are
                                // empty, so this never divides by zero.
                                quantidadeOcorrenciaAtual = Convert.ToDouble(ocorrenciasFiltradas[ocorrenciaAtual][0]) / Convert.ToDouble(NumeroOcorrencias);
                                listaOcorrenciasFinal["Quantidade"].Add(fbDataReader["Portugues"].ToString(), quantidadeOcorrenciaAtual);
                            }
                        }
                    }
                }

                foreach (String ocorrenciaAtual in ocorrenciasPorTempo)
                {
                    using (FbCommand fbCommand = new FbCommand(@"SELECT Portugues FROM Lingua WHERE Id = @id", conn))
                    {
                        fbCommand.Parameters.AddWithValue("@id", ocorrenciaAtual);

                        using (FbDataReader fbDataReader = fbCommand.ExecuteReader())
                        {
                            if (fbDataReader.Read())
                            {
                                tempoOcorrenciaAtual = Convert.ToDouble(ocorrenciasFiltradas[ocorrenciaAtual][1]) / Convert.ToDouble(tempoTotalOcorrencias);
                                listaOcorrenciasFinal["Tempo"].Add(fbDataReader["Portugues"].ToString(), tempoOcorrenciaAtual);
                            }
                        }
                    }
                }
            }
            // Stored in hours. For example, 180,000 ms gives 0.05.
            TimeSpan tempoTotal = TimeSpan.FromMilliseconds(tempoTotalOcorrencias);
            TempoTotalOcorrencias = tempoTotal.TotalHours;
            return listaOcorrenciasFinal;
        }

        /// <summary>
        /// Turns the quantities and consumption totals into costs per unit of production. It reads
        /// the values already scaled by CalculaProducao and CalculaConsumoEnergia. If ProducaoTotal
        /// is 0, the double division gives infinity or NaN rather than an exception.
        /// </summary>
        public void CalculaCustos()
        {
            if (Materiais.Count > 0)
            {
                String tipoMaterial;
                if (_bancoProducao != "Mx5000")
                {
                    tipoMaterial = "CAP";
                }
                else
                {
                    tipoMaterial = "Cimento";
                }

                // CalculaProducao removed the keys with zero totals, so a missing main binder
                // costs nothing.
                Double qntdLigante;
                Materiais.TryGetValue(tipoMaterial, out qntdLigante);
                // For example, a price of 2, 50 units of binder and a ProducaoTotal of 1000 give 2
                // × 50 / 1000 = 0.1.
                Custos[0] = _custos[0] * qntdLigante / ProducaoTotal;
                Double qntdOutrosMateriais = 0;

                // Every material except the main binder is priced at the single rate _custos[1].
                foreach (String material in Materiais.Keys)
                {
                    if (material != tipoMaterial)
                    {
                        qntdOutrosMateriais += Materiais[material];
                    }
                }
                Custos[1] = _custos[1] * qntdOutrosMateriais / ProducaoTotal;
                // The energy total here is the value already divided by 1000 in
                // CalculaConsumoEnergia, while the fuel total is used as read.
                Custos[2] = _custos[2] * ConsumoEnergiaTotal / ProducaoTotal;
                Custos[3] = _custos[3] * ConsumoCombustivelTotal / ProducaoTotal;
            }
            else
            {
                // With no materials left after pruning, all four shares are zeroed, energy and
                // fuel included.
                for (int i = 0; i < Custos.Length; i++)
                {
                    Custos[i] = 0;
                }
            }

        }

        /// <summary>
        /// Computes Produtividade, Eficiencia and Custo from the totals the Calcula methods left in
        /// the properties.
        /// </summary>
        public void CalculaIndicesDesempenho()
        {
            Double producaoPorHora = ProducaoTotal / HorasTrabalhadas;

            // Gives hourly output as a percentage of rated capacity. For example, 900 units in 10
            // hours is 90 per hour, and with a capacity of 120 that gives 75.
            Produtividade = producaoPorHora / _capacidadeUsina * 100;
            // Energy per unit of production, using the energy total after its division by 1000.
            Eficiencia = ConsumoEnergiaTotal / ProducaoTotal;

            Double custoMateriais = 0;

            String tipoMaterial;
            if (_bancoProducao != "Mx5000")
            {
                tipoMaterial = "CAP";
            }
            else
            {
                tipoMaterial = "Cimento";
            }

            // The binder is priced at _custos[0] and every other material at _custos[1], matching
            // CalculaCustos.
            foreach (KeyValuePair<String, Double> material in Materiais)
            {
                Double valorMaterial;
                if (material.Key == tipoMaterial)
                {
                    valorMaterial = _custos[0] * material.Value;
                }
                else
                {
                    valorMaterial = _custos[1] * material.Value;
                }

                custoMateriais += valorMaterial;
            }

            Double custoTotalEnergia = _custos[2] * ConsumoEnergiaTotal;

            Double custoTotalCombustivel = _custos[3] * ConsumoCombustivelTotal;

            Double custoTotal = custoMateriais + custoTotalEnergia + custoTotalCombustivel;

            // When Materiais isn't empty, this equals the sum of the four Custos entries, since
            // both divide the same weighted quantities by ProducaoTotal.
            Custo = custoTotal / ProducaoTotal;
        }

        /// <summary>
        /// Needs exactly 17 digits in yyyyMMddHHmmssfff form, or ParseExact throws FormatException.
        /// The null provider means the current culture's format information is used.
        /// </summary>
        private DateTime StringParaDate(string dataString)
        {
            return DateTime.ParseExact(dataString, "yyyyMMddHHmmssfff", null);
        }
    }
}
