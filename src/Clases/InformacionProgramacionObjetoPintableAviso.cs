/*
 * Produces a readable description of a notice's schedule as composite text.
 * InformacionProgramacion checks the schedule's runtime type (immediate, specific dates or
 * periodic) and takes the title, description and sections from resources; any other type gives a
 * fixed error text. For weekly periodic schedules, ListaColoquial turns the chosen weekdays into a
 * phrase, and DeLunesADomingo names each day in the current UI culture. The notice is given at
 * construction or through SetAviso, and it must be set before the property is read.
 */
using BD;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.SistemaAvisos;
using PAComun.SistemaAvisos.PintableCentral;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static PAComun.Clases.NewSistemaCodificaciones.Presencia.SAPresencia;

namespace Modulo_Avisos.Clases
{
    public class InformacionProgramacionObjetoPintableAviso
    {
        #region Propiedades
        private SAAviso _Aviso;
        #endregion

        #region Get/Set Datos

        /// <summary>
        /// Rebuilt on every read, so the pending dates always reflect the current clock.
        /// </summary>
        public PGTextoCompuesto InformacionProgramacion
        {
            get
            {
                PGTextoCompuesto infoProgramacion = new();

                string infoTitulo, infoDescripcion;

                if (_Aviso.Programacion is SAProgramacionAviso_Inmediato)
                {
                    infoTitulo = Modulo_Avisos.Properties.Resources.Programacion_EnvioInmediato;
                    infoDescripcion = Modulo_Avisos.Properties.Resources.Programacion_EnvioInmediato_Desc;
                }
                else if (_Aviso.Programacion is SAProgramacionAviso_FechasEspecificas programacionActual)
                {
                    // Only dates at or after the current moment are kept. The query is lazy, so
                    // Count and the loop below each run it again.
                    IEnumerable<DateTime> fechasEspecificasRest = programacionActual.FechasEspecificas.Where(fe => fe.Ticks >= DateTime.Now.Ticks);

                    infoTitulo = Modulo_Avisos.Properties.Resources.Programacion_EnFechasEspecificas;
                    // When no future date is left, the description switches to the "no more" text
                    // and the loop adds no sections.
                    infoDescripcion = fechasEspecificasRest.Count() > 0 ? Modulo_Avisos.Properties.Resources.Programacion_EnFechasEspecificas_Desc : Modulo_Avisos.Properties.Resources.Programacion_EnFechasEspecificas_NoMas;

                    // Dates are listed in ascending order; each key is the date's UTC file time,
                    // so distinct dates get distinct keys.
                    foreach (var fecha in fechasEspecificasRest.OrderBy(fe => fe))
                        infoProgramacion.AñadirApartado($"{fecha.ToFileTimeUtc()}", Modulo_Avisos.Properties.Resources.FGestionAlarmas_SiguienteDisparo, $"{fecha:dd/MM/yyyy HH:mm}");
                }
                else if (_Aviso.Programacion is SAProgramacionAviso_Periodico programacionPeriodica)
                {
                    infoTitulo = Modulo_Avisos.Properties.Resources.Programacion_Periodico;

                    string textoCadencia = Modulo_Avisos.Properties.Resources.Programacion_Periodico_SeEjecutara + " ";
                    if (programacionPeriodica.TipoPeriodicidad == SAProgramacionAviso_Periodico.SATipoPeriodicidad.Semanal) //Si es semanal, tenemos que ver también en qué días de la semana
                    {
                        textoCadencia += ListaColoquial(programacionPeriodica.DiasSemana);
                    }
                    else //En cualquier otro caso simplemente mostraremos la periodicidad y el tipo de periodicidad
                    {
                        int periodicidad = programacionPeriodica.Periodicidad;
                        SAProgramacionAviso_Periodico.SATipoPeriodicidad tipoPeriodicidad = programacionPeriodica.TipoPeriodicidad;

                        // For example, a periodicity of 3 with type Horas gives the Cada text,
                        // then 3, then "horas", the lowercased enum name; Anual uses the Dias
                        // resource instead of its enum name.
                        if (periodicidad > 1)
                            textoCadencia += $"{Modulo_Avisos.Properties.Resources.Programacion_Periodico_Cada} {periodicidad} {(tipoPeriodicidad == SAProgramacionAviso_Periodico.SATipoPeriodicidad.Anual ? Modulo_Avisos.Properties.Resources.Programacion_Periodico_Dias : tipoPeriodicidad.ToString().ToLower())}";
                        else
                            textoCadencia += $"{(tipoPeriodicidad == SAProgramacionAviso_Periodico.SATipoPeriodicidad.Horas || tipoPeriodicidad == SAProgramacionAviso_Periodico.SATipoPeriodicidad.Personalizado ? $"{Modulo_Avisos.Properties.Resources.Programacion_Periodico_TodasLas} " : $"{Modulo_Avisos.Properties.Resources.Programacion_Periodico_TodosLos} ")}{(tipoPeriodicidad == SAProgramacionAviso_Periodico.SATipoPeriodicidad.Anual ? Modulo_Avisos.Properties.Resources.Programacion_Periodico_Dias : tipoPeriodicidad.ToString().ToLower())}";
                    }

                    PGRangoFecha rangoFechas = programacionPeriodica.RangoFechas;
                    // A null range adds one section holding only the NiPrincipioNiFin text;
                    // otherwise each bound that is present adds its own section, keyed by "Desde"
                    // or "Hasta" plus its file time.
                    if (rangoFechas.EsNulo)
                        infoProgramacion.Apartados.Add(new PGTextoCompuesto.Apartado(Modulo_Avisos.Properties.Resources.Programacion_Periodico_NiPrincipioNiFin));
                    else
                    {
                        if (rangoFechas.Desde.HasValue)
                            infoProgramacion.AñadirApartado($"Desde{rangoFechas.Desde.Value.ToFileTimeUtc()}", Modulo_Avisos.Properties.Resources.Informacion_DesdeElDia, $"{rangoFechas.Desde.Value.ToShortDateString()} {Modulo_Avisos.Properties.Resources.Informacion_ALas} {rangoFechas.Desde.Value.ToShortTimeString()}");
                        if (rangoFechas.Hasta.HasValue)
                            infoProgramacion.AñadirApartado($"Hasta{rangoFechas.Hasta.Value.ToFileTimeUtc()}", Modulo_Avisos.Properties.Resources.Informacion_HastaElDia, $"{rangoFechas.Hasta.Value.ToShortDateString()} {Modulo_Avisos.Properties.Resources.Informacion_ALas} {rangoFechas.Hasta.Value.ToShortTimeString()}");
                    }

                    infoDescripcion = textoCadencia;
                }
                else
                {
                    // Also reached when Programacion is null, because the "is" checks above are
                    // false for null.
                    infoTitulo = "Error";
                    infoDescripcion = "Esto no debería salir nunca";
                }

                infoProgramacion.Titulo = infoTitulo;
                infoProgramacion.Descripcion = infoDescripcion;

                return infoProgramacion;
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Leaves _Aviso null, so SetAviso must be called before InformacionProgramacion is read.
        /// </summary>
        public InformacionProgramacionObjetoPintableAviso()
        {

        }
        public InformacionProgramacionObjetoPintableAviso(SAAviso aviso)
        {
            SetAviso(aviso);
        }

        #endregion

        #region Métodos

        public void SetAviso(SAAviso aviso)
        {
            _Aviso = aviso;
        }

        /// <summary>
        /// Works on the days in the order given: the range and list phrases rely on First and Last,
        /// so the caller's ordering decides the result. Three to six days go to the default branch.
        /// </summary>
        string ListaColoquial(List<DayOfWeek> diasSemana)
        {
            int numDias = diasSemana.Count;

            switch (numDias)
            {
                case 0:
                    return Modulo_Avisos.Properties.Resources.Informacion_NingunDia;
                case 1:
                    return DeLunesADomingo(diasSemana.First());
                case 2:
                    // Saturday and Sunday, in either order, give the weekends text; any other pair
                    // reads as "first Y last".
                    if (diasSemana.Contains(DayOfWeek.Saturday) && diasSemana.Contains(DayOfWeek.Sunday))
                        return Modulo_Avisos.Properties.Resources.Informacion_FinesDeSemana;
                    else
                        return $"{DeLunesADomingo(diasSemana.First())} {Modulo_Avisos.Properties.Resources.Asignacion_Y} {DeLunesADomingo(diasSemana.Last())}";
                case 7:
                    return Modulo_Avisos.Properties.Resources.Informacion_TodosLosDias;
                default:
                    // For example, Monday (1) to Thursday (4) with four days gives 4 - 1 + 1 = 4,
                    // a match; Thursday (4) to Sunday (0) with four days gives 4 + 4 = 8, which
                    // the second check accepts. Range days are singular and have no article.
                    if ((int)diasSemana.Last() - (int)diasSemana.First() + 1 == diasSemana.Count || (diasSemana.Last() == DayOfWeek.Sunday && (int)diasSemana.First() + diasSemana.Count == 8))     //Este último caso es cuando selecciona desde el lunes (1) al sábado (6), y el reordenamiento lo pone de sábado (6) a domingo (0). 7-6+1 = 2, pero por eso se expresa a un lado así.
                        return $"{Modulo_Avisos.Properties.Resources.Asignacion_De} {DeLunesADomingo(diasSemana.First(), false, false)}{Modulo_Avisos.Properties.Resources.Asignacion_A}{DeLunesADomingo(diasSemana.Last(), false, false)}";

                    else
                    {
                        // Joins the days as "A, B, C Y D": the first day gets no prefix, the last
                        // is preceded by the Y text, and every other day by a comma.
                        string aux = "";

                        foreach (DayOfWeek dia in diasSemana)
                            aux += (diasSemana.Last() == dia ? $" {Modulo_Avisos.Properties.Resources.Asignacion_Y} " : diasSemana.First() == dia ? "" : ", ") + DeLunesADomingo(dia);

                        return aux;
                    }
            }
        }

        /// <summary>
        /// When conArticulo is true, puts the plural or singular article resource in front, then
        /// appends the day name from the current UI culture.
        /// </summary>
        string DeLunesADomingo(DayOfWeek dow, bool enPlural = true, bool conArticulo = true)
        {
            string result = (conArticulo ? (enPlural ? $"{Modulo_Avisos.Properties.Resources.Informacion_Los} " : $"{Modulo_Avisos.Properties.Resources.Informacion_El} ") : "") + Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(dow);

            // In the plural, "s" is appended only for Saturday and Sunday; all other day names
            // stay unchanged.
            if (enPlural)
                if (dow == DayOfWeek.Saturday || dow == DayOfWeek.Sunday)
                    result += "s";

            return result;
        }
        #endregion
    }
}
