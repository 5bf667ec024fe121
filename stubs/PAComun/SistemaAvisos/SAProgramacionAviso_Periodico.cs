// Stand-in for PAComun's SAProgramacionAviso_Periodico (alarm-system domain): fires every N minutes, hours, days, weeks, months or years
// from RangoFechas.Desde (or on the chosen days of the week, every N weeks) until RangoFechas.Hasta.
using System;
using System.Collections.Generic;
using PGNucleo;

namespace PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso
{
    public class SAProgramacionAviso_Periodico : SAProgramacionAviso
    {
        public enum SATipoPeriodicidad
        {
            Minutos,
            Minuto = Minutos,
            Horas,
            Hora = Horas,
            Dias,
            Día = Dias,
            Semanas,
            Semana = Semanas,
            Meses,
            Mes = Meses,
            Años,
            Año = Años,
            Anual = Años,
            DiasSemanas,
            DíaSemana = DiasSemanas,
            Semanal = DiasSemanas,
            // Chosen days of the week, as DiasSemanas.
            Personalizado
        }

        public SATipoPeriodicidad TipoPeriodicidad { get; set; }

        public int Periodicidad { get; set; } = 1;

        public List<DayOfWeek> DiasSemana { get; set; } = new List<DayOfWeek>();

        public PGRangoFecha RangoFechas { get; set; } = new PGRangoFecha();

        public override DateTime? SiguienteFechaDisparo()
        {
            DateTime? inicio = RangoFechas?.Desde ?? UltimaFechaDisparo;
            if (!inicio.HasValue)
                return DateTime.Now;
            DateTime? siguiente = TipoPeriodicidad == SATipoPeriodicidad.DiasSemanas || TipoPeriodicidad == SATipoPeriodicidad.Personalizado
                ? SiguienteDiaSemana(inicio.Value)
                : SiguientePeriodo(inicio.Value);
            if (siguiente.HasValue && RangoFechas?.Hasta.HasValue == true && siguiente.Value > RangoFechas.Hasta.Value)
                return null;
            return siguiente;
        }

        // Firing k is inicio + k periods; the first one after the last firing (or inicio itself when none was made).
        private DateTime? SiguientePeriodo(DateTime inicio)
        {
            int n = Math.Max(1, Periodicidad);
            if (!UltimaFechaDisparo.HasValue || UltimaFechaDisparo.Value < inicio)
                return inicio;
            DateTime ultima = UltimaFechaDisparo.Value;
            long k;
            switch (TipoPeriodicidad)
            {
                case SATipoPeriodicidad.Minutos: return Paso(inicio, ultima, TimeSpan.FromMinutes(n));
                case SATipoPeriodicidad.Horas: return Paso(inicio, ultima, TimeSpan.FromHours(n));
                case SATipoPeriodicidad.Dias: return Paso(inicio, ultima, TimeSpan.FromDays(n));
                case SATipoPeriodicidad.Semanas: return Paso(inicio, ultima, TimeSpan.FromDays(7 * n));
                case SATipoPeriodicidad.Meses:
                    k = Math.Max(0, ((ultima.Year - inicio.Year) * 12 + ultima.Month - inicio.Month) / n - 1);
                    while (inicio.AddMonths((int)(k * n)) <= ultima)
                        k++;
                    return inicio.AddMonths((int)(k * n));
                case SATipoPeriodicidad.Años:
                    k = Math.Max(0, (ultima.Year - inicio.Year) / n - 1);
                    while (inicio.AddYears((int)(k * n)) <= ultima)
                        k++;
                    return inicio.AddYears((int)(k * n));
                default:
                    return null;
            }
        }

        private static DateTime Paso(DateTime inicio, DateTime ultima, TimeSpan paso)
        {
            long k = (ultima - inicio).Ticks / paso.Ticks + 1;
            return inicio.AddTicks(k * paso.Ticks);
        }

        // At inicio's time of day, on each chosen day of the week, in the weeks 0, N, 2N... counted from inicio's week.
        private DateTime? SiguienteDiaSemana(DateTime inicio)
        {
            if (DiasSemana == null || DiasSemana.Count == 0)
                return null;
            int n = Math.Max(1, Periodicidad);
            DateTime lunesInicio = inicio.Date.AddDays(-(((int)inicio.DayOfWeek + 6) % 7));
            DateTime dia = UltimaFechaDisparo.HasValue && UltimaFechaDisparo.Value >= inicio ? UltimaFechaDisparo.Value.Date : inicio.Date;
            for (int i = 0; i <= 7 * n + 7; i++, dia = dia.AddDays(1))
            {
                DateTime fecha = dia + inicio.TimeOfDay;
                int semana = (int)((dia - lunesInicio).TotalDays / 7);
                if (fecha >= inicio && (!UltimaFechaDisparo.HasValue || fecha > UltimaFechaDisparo.Value)
                    && semana % n == 0 && DiasSemana.Contains(dia.DayOfWeek))
                    return fecha;
            }
            return null;
        }

        internal override SAProgramacionAviso Clonar()
        {
            var copia = (SAProgramacionAviso_Periodico)base.Clonar();
            copia.DiasSemana = new List<DayOfWeek>(DiasSemana);
            copia.RangoFechas = RangoFechas == null ? null : new PGRangoFecha { Desde = RangoFechas.Desde, Hasta = RangoFechas.Hasta };
            return copia;
        }
    }
}
