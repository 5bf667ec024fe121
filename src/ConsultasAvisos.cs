/*
 * Builds SQL text and search-screen configurations over the notice tables. Private properties and
 * helpers return SQL strings. Public builders wrap each string in a new PGConfigBuscadorSQL, add
 * search fields whose Campo must match an output column or an @-parameter of that SQL, list the
 * result columns, and set ordering and audio flags. Some builders take another builder's result
 * and then remove or retitle fields or replace VistaSQL, which relies on each builder returning a
 * fresh object per call. Queries that end in a WHERE condition are narrowed by appending " AND
 * ..." clauses.
 */
using System;
using System.Linq;
using PGNucleo;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Modulo_Avisos
{
    ///<resume> Clase estatica con distintos metodos que contienen gran cantidad de consultas de avisos
    ///             </resume>
    public static class ConsultasAvisos
    {
        /// <summary>
        /// Returns the IDPersona of the TRA_Trabajador row whose IDUsuario equals the session's
        /// IDUsuario, taking the first match the database returns. The value 0 stands both for "no
        /// worker row for this user" and for "the lookup threw", so a caller cannot tell the two
        /// apart from the result.
        /// </summary>
        public static int IDTrabajadorSesion(BD.BDDataContext DC, PGNucleo.PGIContenedorCliente contenedorCliente)
        {
            try
            {
                // FirstOrDefault yields null when no worker matches, so reading IDPersona then
                // throws NullReferenceException. The catch below turns that, and any database
                // failure or null session inside the query, into 0.
                return (from x in DC.TRA_Trabajadors where x.IDUsuario == contenedorCliente.Sesion.IDUsuario select x).FirstOrDefault().IDPersona;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// Base notice query shared by BuscadorVistaAvisos and QueryAvisosTipo. It yields one row
        /// per fired notice from VSBA_AvisoDisparado, paired with its action of highest
        /// IDTipoAccion, or with null action columns when it has none. The text ends inside its
        /// WHERE clause and QueryAvisosTipo appends " AND ..." conditions directly after it. Any
        /// change here must therefore leave the text ending in a complete condition that an AND can
        /// follow.
        /// </summary>
        static string QueryAvisos
        {
            get
            {
                // The derived table Acciones lists each disparo once per VSBA_AccionRealizada row,
                // or once with a null IDAccionRealizada when there are none. It computes
                // Finalizada as 1 when DisparoVivo is 0, else 0. The outer joins bring back the
                // disparo, its type name, the matching action and any audio id. The WHERE keeps
                // null-action rows and rows whose action has the maximum IDTipoAccion for that
                // disparo. Example: actions with IDTipoAccion 3 and 5 leave only the 5 row, while
                // two actions tied at the maximum leave two rows for the same disparo.
                return
                    "SELECT d.*, ta.Nombre as TipoAviso, a.FechaRealizacion, a.Realizador,"
                     + "a.Motivo, a.idtipoaccion,"
                     + "        a.Observaciones, dbo.SBA_LeerTextoActividadDisparoAviso(d.IDDisparoAviso) AS 'Actividad', "
                     + "        Acciones.Finalizada, audio.IDAudio as Audio"
                     + " FROM "
                     + "      (   "
                     + "        SELECT d.IDDisparoAviso, a.IDAccionRealizada,"
                     + "                  (CASE WHEN d.DisparoVivo = 0"
                     + "                        THEN 1 ELSE 0 END"
                     + "                  ) AS Finalizada "
                     + "         FROM VSBA_AvisoDisparado d LEFT OUTER JOIN "
                     + "              VSBA_AccionRealizada a ON d.IDDisparoAviso = a.IDDisparoAviso "
                     + "     ) Acciones "
                     + "      LEFT OUTER JOIN SBA_Audio_DisparoAviso audio ON Acciones.IDDisparoAviso = audio.IDDisparoAviso"
                     + "     INNER JOIN VSBA_AvisoDisparado d ON Acciones.IDDisparoAviso = d.IDDisparoAviso "
                     + "     INNER JOIN SBA_TipoAviso ta ON ta.ID = d.IDTipoAviso "
                     + "     LEFT OUTER JOIN VSBA_AccionRealizada a ON d.IDDisparoAviso = a.IDDisparoAviso AND \t"
                     + "                          Acciones.IDAccionRealizada = a.IDAccionRealizada"
                     + " WHERE (a.IDTipoAccion IS NULL OR a.IDTipoAccion = (SELECT MAX(r.IDTipoAccion) \t"
                     + "                         FROM VSBA_AccionRealizada r \t"
                     + "                         WHERE r.IDDisparoAviso = d.IDDisparoAviso))"
                     + "            ";
            }
        }

        /// <summary>
        /// Returns the general notice searcher over QueryAvisos. It has a required date range on
        /// FechaDisparo, text filters on origin, reference, zone and realizer, a notice-type combo,
        /// a completion date range and a Finalizada yes/no filter. BuscadorAvisosTipo starts from
        /// this object, replaces its SQL and then looks up the FechaRealizacion and Realizador
        /// fields by Campo name, so those names must stay as they are here.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorVistaAvisos(String titulo, String descripcion)
        {
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL(QueryAvisos);
            configBuscador.Titulo = titulo;
            configBuscador.Descripcion = descripcion;

            // Every Campo here must be a column produced by QueryAvisos. FechaDisparo, Origen,
            // Referencia, Zona and IDTipoAviso are not named in its select list, so they are
            // reached through d.*. FechaRealizacion, Realizador and Finalizada are named
            // explicitly. Renaming a column in the SQL without renaming its field here detaches
            // the filter. This date range starts as TipoRangoEspecial.Indefinido and is both
            // required and configurable.
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("FechaDisparo", Properties.Resources.ConsultasAvisos_FechaDeAviso, PGNucleo.Clases.Areas.PGConfigInforme.PGConfigInforme.TipoRangoEspecial.Indefinido) { Configurable = true, Obligatorio=true}, Properties.Resources.ConsultasAvisos_IntroduzcaElRangoDeFechasDeDisparo));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Origen", Properties.Resources.FGestionAlarmas_Origen), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelOrigenDelAviso));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Referencia", Properties.Resources.FGestionAlarmas_RelativoA), Properties.Resources.ConsultasAvisos_IndiqueAQuienHaceReferenciaElAviso));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Zona", Properties.Resources.FGestionAlarmas_Zona), Properties.Resources.ConsultasAvisos_IndiqueElNombreDeLaZona));
            // The combo is filled from the BD.SBA_TipoAviso table type, storing ID and showing
            // Nombre, and it filters the IDTipoAviso column that d.* brings in.
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("IDTipoAviso", Properties.Resources.ConsultasAvisos_TipoDeAviso, null, default(PGCampoBusqueda.TipoOperadorCampoBusqueda), typeof(BD.SBA_TipoAviso), "ID", "Nombre"), Properties.Resources.ConsultasAvisos_SeleccioneElTipoDelAvisoQueDeseaMostrar));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("FechaRealizacion", Properties.Resources.ConsultasAvisos_FechaDeFinalizacion), Properties.Resources.ConsultasAvisos_IntroduzcaElRangoDeFechasFinalizacionAviso));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Realizador", Properties.Resources.ConsultasAvisos_AtendidoPor), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelRealizador));
            // Finalizada is the 1/0 value that QueryAvisos derives from DisparoVivo, so this
            // filter works against that flag: 1 means DisparoVivo was 0.
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_SiNo("Finalizada", Properties.Resources.ConsultasAvisos_Finalizada,null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, true), Properties.Resources.ConsultasAvisos_IndiqueSiDeseaMostrarLosAvisosQueYaHanSidoFinalizados));
            configBuscador.CampoID = "IDDisparoaviso";
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDDisparoAviso", "ID", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TipoAviso", Properties.Resources.ConsultasAvisos_TipoDeAviso));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaDisparo", Properties.Resources.ConsultasAvisos_FechaDeAviso));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Origen", Properties.Resources.FGestionAlarmas_Origen));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Referencia", Properties.Resources.FGestionAlarmas_RelativoA));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Zona", Properties.Resources.FGestionAlarmas_Zona));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TextoAviso", Properties.Resources.ConsultasAvisos_TextoDelAviso));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaRealizacion", Properties.Resources.ConsultasAvisos_FechaDeFinalizacion));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Audio", Properties.Resources.Informe_Audio));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Motivo", Properties.Resources.ConsultasAvisos_Motivo));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Observaciones", Properties.Resources.ConsultasAvisos_Observaciones));
            // Actividad holds the text from dbo.SBA_LeerTextoActividadDisparoAviso and is the only
            // result column in this builder given an explicit Longitud.
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Actividad", Properties.Resources.ConsultasAvisos_Informacion) { Longitud = 70 });

            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            configBuscador.PermitirSeleccionMultiple = false;
            // Ordering by FechaDisparo with OrdenarAscendente false lists the most recent disparos
            // first.
            configBuscador.CampoOrden = "FechaDisparo";
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            // CampoAudio points at Audio, which is IDAudio from the left join on
            // SBA_Audio_DisparoAviso and is null for disparos without an audio row.
            configBuscador.CampoAudio = "Audio";
            return configBuscador;
        }

        static string QueryActividadesCliente(String cliente, String habitacion, bool soloTareas)
        {
            String s = String.Format("SELECT * FROM dbo.SBA_ActividadCliente({0}, {1}, @FECHAINI, @FECHAFIN) ", cliente, habitacion);
            // AND binds tighter than OR in SQL, so a condition appended later with AND would
            // attach only to the IDTipoAviso = 3 comparison, not to the pair.
            s += " WHERE IDTipoAviso = 2 ";
            if (!soloTareas)
            {
                s += "OR IDTipoAviso = 3 ";
            }
            return s;
        }

        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorVistaActividadesCliente(String titulo, String descripcion)
        {
            // Passing the parameter names makes the call read SBA_ActividadCliente(@Cliente,
            // @Habitacion, @FECHAINI, @FECHAFIN). soloTareas false keeps both notice-type values.
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL(QueryActividadesCliente("@Cliente", "@Habitacion", false));
            configBuscador.Titulo = titulo;
            configBuscador.Descripcion = descripcion;

            // The Campo names of these four fields are exactly the @-tokens in the SQL built
            // above. Renaming either side breaks the pairing between field and parameter.
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("@Cliente", Properties.Resources.ConsultasAvisos_Cliente) { TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelClienteDelQueDeseaBuscarL_Etc });
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("@Habitacion", Properties.Resources.ConsultasAvisos_Habitacion) { TextoAyuda = Properties.Resources.ConsultasAvisos_HabitacionEnLaQueSeDeseaBuscarLaActividadReali_Etc });
            // The default start is day 1 of the current month, built from DateTime.Now's year and
            // month.
            configBuscador.CamposBusqueda.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda_Fecha("@FECHAINI", Properties.Resources.ConsultasAvisos_FechaDeInicio, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)) { TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeInicioDelIntervaloDeBusqued_Etc, Obligatorio = true });
            // The default end is day 1 of the current month, plus one month, minus one day, which
            // is the month's last day. For a 30-day month this goes day 1, then day 1 of the next
            // month, then back to day 30.
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FECHAFIN", Properties.Resources.ConsultasAvisos_FechaDeFin, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1)) { TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeFinDelIntervaloDeBusquedaLa_Etc, Obligatorio = true });
            configBuscador.CampoID = "IDDisparoaviso";
            // The columns from IDDisparoAviso to Finalizada use their own name as title and pass
            // false as the third argument, unlike the localized columns that follow.
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDDisparoAviso", "ID", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaCreacion", "FechaCreacion", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("DisparoVivo", "DisparoVivo", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDAviso", "IDAviso", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDTipoAviso", "IDTipoAviso", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDTipoOrigen", "IDTipoOrigen", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDOrigen", "IDOrigen", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDTipoReferencia", "IDTipoReferencia", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDReferencia", "IDReferencia", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("AvisoVivo", "AvisoVivo", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDZona", "IDZona", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDHabitacion", "IDHabitacion", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDTipoAccion", "IDTipoAccion", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Realizador", "Realizador", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Finalizada", "Finalizada", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TipoAviso", Properties.Resources.ConsultasAvisos_TipoDeAviso));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaDisparo", Properties.Resources.ConsultasAvisos_FechaDeAviso));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Origen", Properties.Resources.FGestionAlarmas_Origen));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Referencia", Properties.Resources.FGestionAlarmas_RelativoA));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Zona", Properties.Resources.FGestionAlarmas_Zona));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Habitacion", Properties.Resources.ConsultasAvisos_Habitacion));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TextoAviso", Properties.Resources.ConsultasAvisos_TextoDelAviso));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaRealizacion", Properties.Resources.ConsultasAvisos_FechaDeFinalizacion));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Motivo", Properties.Resources.ConsultasAvisos_Motivo));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Observaciones", Properties.Resources.ConsultasAvisos_Observaciones));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Actividad", Properties.Resources.ConsultasAvisos_Informacion) { Longitud = 70 });

            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            // This builder hides the global search box and sets PermitirModificarVistaSQL to true.
            // The per-client and per-worker alarm builders set it to false.
            configBuscador.BusquedaGlobalVisible = false;
            configBuscador.PermitirModificarVistaSQL = true;
            configBuscador.PermitirSeleccionMultiple = false;
            configBuscador.CampoOrden = "FechaDisparo";
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            return configBuscador;
        }

        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorActividadesCliente(String titulo, String descripcion, String nombreCliente, bool soloTareas)
        {
            // The cast holds because BuscadorVistaActividadesCliente constructs a
            // PGConfigBuscadorSQL. If that builder returned another concrete type, this line would
            // throw InvalidCastException.
            PGConfigBuscadorSQL configBuscador = (PGConfigBuscadorSQL)BuscadorVistaActividadesCliente(titulo, descripcion);
            // These removals and the SQL rewrite below go together, because the new SQL no longer
            // contains @Cliente or @Habitacion.
            configBuscador.CamposBusqueda.Remove(configBuscador.CamposBusqueda.FirstOrDefault(x => x.Campo == "@Cliente"));
            configBuscador.CamposBusqueda.Remove(configBuscador.CamposBusqueda.FirstOrDefault(x => x.Campo == "@Habitacion"));
            // The name is wrapped in single quotes with each embedded quote doubled, and null
            // becomes an empty string. Example: ab'c becomes 'ab''c', giving
            // SBA_ActividadCliente('ab''c', null, @FECHAINI, @FECHAFIN).
            configBuscador.VistaSQL = QueryActividadesCliente("'" + (nombreCliente ?? "").Replace("'", "''") + "'", "null", soloTareas);
            return configBuscador;
        }

        /// <summary>
        /// Extends QueryAvisos with AND conditions. The notice type is always added. The origin
        /// type and id are added when idOrigen is set, and the reference type and id when
        /// idReferencia is set. When idTrabajador is set, only disparos in which that worker
        /// appears as a Personal realizer are kept. The notice id is added when idAviso is above
        /// zero. All numbers are formatted straight into the SQL text.
        /// </summary>
        static string QueryAvisosTipo(BD.SBA_TipoAviso.EnumTipoSistema tipoAviso, BD.SBA_TipoActor.EnumTipoSistema? tipoOrigen,
            int? idOrigen, BD.SBA_TipoActor.EnumTipoSistema? tipoReferencia, int? idReferencia, int? idTrabajador, int? idAviso = null)
        {
            String s = QueryAvisos;
            // The type filter is added unconditionally. Every clause here starts with AND because
            // QueryAvisos already ends in a complete condition.
            s += String.Format(" AND d.IDTipoAviso = {0} ", (int)tipoAviso);
            if (idOrigen != null)
            {
                // tipoOrigen.Value is read whenever idOrigen has a value, so passing idOrigen
                // without tipoOrigen throws InvalidOperationException. Example: idOrigen 12
                // appends the tipoOrigen enum cast to int for d.IDTipoOrigen and 12 for
                // d.IDOrigen.
                s += String.Format(" AND d.IDTipoOrigen = {0} AND d.IDOrigen = {1} ", (int)tipoOrigen.Value, idOrigen.Value);
            }
            if (idReferencia != null)
            {
                // The same pairing rule applies here: idReferencia needs tipoReferencia, or the
                // .Value read throws InvalidOperationException.
                s += String.Format(" AND d.IDTipoReferencia = {0} AND d.IDReferencia = {1} ", (int)tipoReferencia.Value, idReferencia.Value);
            }
            if (idTrabajador != null)
            {
                // Keeps disparos that have at least one SBA_AccionRealizada row of any action type
                // whose realizer type is Personal and whose IDRealizador is idTrabajador. This
                // reads the base table, while QueryAvisos shows only the highest-type action, and
                // that action may belong to another person.
                s += String.Format("  AND d.IDDisparoAviso IN"
                    + "       (SELECT DISTINCT ar.IDDisparoAviso"
                    + "       FROM SBA_AccionRealizada ar"
                    + "       WHERE ar.IDTipoRealizador = {0} AND IDRealizador = {1})"
                    + " ", (int)BD.SBA_TipoActor.EnumTipoSistema.Personal, idTrabajador.Value);

            }
            // A null, 0 or negative idAviso leaves the query unfiltered by notice id.
            if (idAviso != null && idAviso > 0)
            {
                s += String.Format(" AND d.IDAviso = {0}", idAviso);
            }
            return s;
        }

        /// <summary>
        /// Returns a notice searcher for one notice type, optionally fixed to an origin, a
        /// reference, a worker or a notice id. It builds the general BuscadorVistaAvisos
        /// configuration and swaps its SQL for QueryAvisosTipo. It then retitles or removes the
        /// FechaRealizacion and Realizador fields according to the type, and hides the global
        /// search box.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorAvisosTipo(string titulo, string descripcion,
            BD.SBA_TipoAviso.EnumTipoSistema tipoAviso, BD.SBA_TipoActor.EnumTipoSistema? tipoOrigen,
            int? idOrigen, BD.SBA_TipoActor.EnumTipoSistema? tipoReferencia, int? idReferencia, int? idTrabajador, int? idAviso = null)
        {
            PGConfigBuscadorSQL configBuscador = (PGConfigBuscadorSQL)BuscadorVistaAvisos(titulo, descripcion);
            // Replacing VistaSQL keeps every search and result field of the base builder. This
            // works because QueryAvisosTipo starts with the same QueryAvisos text and so returns
            // the same columns.
            configBuscador.VistaSQL = QueryAvisosTipo(tipoAviso, tipoOrigen, idOrigen,
                tipoReferencia, idReferencia, idTrabajador, idAviso);
            // Only Alarma, Mensaje and Tarea adjust fields. Any other notice type keeps the base
            // titles, and keeps the Realizador field even when idTrabajador is set.
            switch (tipoAviso)
            {
                case BD.SBA_TipoAviso.EnumTipoSistema.Alarma:
                    // existente is declared in this first section, but its scope is the whole
                    // switch block, so the Mensaje/Tarea section reuses it after assigning it
                    // again.
                    PGCampoBusqueda existente = configBuscador.CamposBusqueda.FirstOrDefault(x => x.Campo == "FechaRealizacion");
                    // If a field is missing from the base builder, it is skipped here rather than
                    // raising NullReferenceException.
                    if (existente != null)
                    {
                        existente.Titulo = Properties.Resources.ConsultasAvisos_FechaDeAtencion;
                        existente.TextoAyuda = Properties.Resources.ConsultasAvisos_SeleccioneElRangoDeFechasQueContieneALaFechaDe_Etc;
                    }
                    existente = configBuscador.CamposBusqueda.FirstOrDefault(x => x.Campo == "Realizador");
                    if (existente != null)
                    {
                        // With idTrabajador set, QueryAvisosTipo already restricts the rows to
                        // that worker's disparos, so the realizer filter is removed instead of
                        // retitled.
                        if (idTrabajador.HasValue)
                            configBuscador.CamposBusqueda.Remove(existente);
                        else
                        {
                            existente.Titulo = Properties.Resources.ConsultasAvisos_AtendidaPor;
                            existente.TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDeLaPersonaQueRealizoAlgunaA_Etc;
                        }
                    }
                    break;
                // Mensaje and Tarea share one section, which sets the same finalization-date and
                // realizer titles and help texts that BuscadorVistaAvisos assigns.
                case BD.SBA_TipoAviso.EnumTipoSistema.Mensaje:
                case BD.SBA_TipoAviso.EnumTipoSistema.Tarea:
                    existente = configBuscador.CamposBusqueda.FirstOrDefault(x => x.Campo == "FechaRealizacion");
                    if (existente != null)
                    {
                        existente.Titulo = Properties.Resources.ConsultasAvisos_FechaDeFinalizacion;
                        existente.TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaElRangoDeFechasFinalizacionAviso;
                    }
                    existente = configBuscador.CamposBusqueda.FirstOrDefault(x => x.Campo == "Realizador");
                    if (existente != null)
                    {
                        if (idTrabajador.HasValue)
                            configBuscador.CamposBusqueda.Remove(existente);
                        else
                        {
                            existente.Titulo = Properties.Resources.ConsultasAvisos_AtendidoPor;
                            existente.TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelRealizador;
                        }
                    }
                    break;
            }
            // This is set after the switch, so it applies to every notice type.
            configBuscador.BusquedaGlobalVisible = false;
            return configBuscador;
        }

        /// <summary>
        /// Alarm report query with one column group per action kind. Each disparo of an aviso with
        /// IDTipoAviso 3 is joined to VSBA_AccionRealizada three times, under the aliases
        /// aceptacion, atencion and codificacion, each fixed to its own IDTipoAccion, and also to
        /// the person who performed each action. A disparo lacking one kind keeps nulls in that
        /// group, and two actions of the same kind yield one row per combination. The text ends in
        /// a WHERE condition so that BuscadorAlarmasCamposSeparadosPorRecurso can append an AND
        /// clause.
        /// </summary>
        static string QueryAlarmasCamposSeparados
        {
            get
            {
                // Each Segundos column is DATEDIFF(SECOND) from the disparo's Fecha to that
                // action's FechaRealizacion, and the matching Tiempo column passes the same number
                // through dbo.SegundosComoTexto. For an action 95 seconds after the disparo,
                // SegundosHastaAtencion is 95. When the action is missing, both columns are null.
                // Every join after SBA_DisparoAviso is a LEFT join, so a missing client, room,
                // origin or person name leaves a null instead of dropping the row.
                return "SELECT da.IDAviso, p.NombreCompleto as Cliente, z.Nombre as Habitacion, tr.ID as IDTipoOrigen,"
                      + "       tr.Nombre as TipoOrigen, r.Nombre as Origen, a.Texto, da.Fecha as FechaDisparo,"
                      + "       acep.NombreCompleto as PersonaAceptacion, aceptacion.FechaRealizacion as FechaAceptacion, "
                      + "       aceptacion.RecursoMedio as RecursoAceptacion, "
                      + "       DATEDIFF(SECOND, da.Fecha, aceptacion.FechaRealizacion) as SegundosHastaAceptacion, "
                      + "       dbo.SegundosComoTexto(DATEDIFF(SECOND, da.Fecha, aceptacion.FechaRealizacion)) as TiempoHastaAceptacion, "
                      + "       aceptacion.Observaciones AS ObservacionesAceptacion, aten.NombreCompleto as PersonaAtencion, "
                      + "       atencion.FechaRealizacion as FechaAtencion, "
                      + "       atencion.RecursoMedio as RecursoAtencion, "
                      + "       DATEDIFF(SECOND, da.Fecha, atencion.FechaRealizacion) as SegundosHastaAtencion, "
                      + "       dbo.SegundosComoTexto(DATEDIFF(SECOND, da.Fecha, atencion.FechaRealizacion)) as TiempoHastaAtencion, "
                      + "       atencion.Observaciones as ObservacionesAtencion, "
                      + "       codi.NombreCompleto as PersonaCodificacion, codificacion.FechaRealizacion as FechaCodificacion, "
                      + "       codificacion.RecursoMedio as RecursoCodificacion, "
                      + "       DATEDIFF(SECOND, da.Fecha, codificacion.FechaRealizacion) as SegundosHastaCodificacion, "
                      + "       dbo.SegundosComoTexto(DATEDIFF(SECOND, da.Fecha, codificacion.FechaRealizacion)) as TiempoHastaCodificacion, "
                      + "       codificacion.Observaciones as ObservacionesCodificacion, "
                      + "       dbo.SBA_TextoDetalleCodificacionMotivo(codificacion.IDAccionRealizada) as MotivoAccion, "
                      + "       dbo.SBA_TiempoDePersonalEnHabitacion(da.ID) as TiempoEnHabitacion, "
                      + "audio.IDAudio as Audio "
                      + "FROM SBA_Aviso a JOIN SBA_DisparoAviso da ON da.IDAviso = a.ID "
                      + "      LEFT OUTER JOIN SBA_Audio_DisparoAviso audio ON da.ID = audio.IDDisparoAviso"
                      + " LEFT JOIN PAC_Persona p ON a.IDTipoReferencia = 1 AND a.IDReferencia = p.ID "
                      + " LEFT JOIN PLA_Zona z ON a.IDZona = z.ID "
                      + " LEFT JOIN REC_Recurso r ON a.IDTipoOrigen = 3 AND a.IDOrigen = r.ID "
                      + " LEFT JOIN REC_TipoRecurso tr ON r.IDTipoRecurso = tr.ID "
                      + " LEFT JOIN VSBA_AccionRealizada aceptacion ON aceptacion.IDDisparoAviso = DA.ID AND aceptacion.IDTipoAccion = 3 "
                      + " LEFT JOIN PAC_Persona acep ON aceptacion.IDTipoRealizador = 2 AND aceptacion.IDRealizador = acep.ID "
                      + " LEFT JOIN VSBA_AccionRealizada atencion ON atencion.IDDisparoAviso = DA.ID AND atencion.IDTipoAccion = 4 "
                      + " LEFT JOIN PAC_Persona aten ON atencion.IDTipoRealizador = 2 AND atencion.IDRealizador = aten.ID "
                      + " LEFT JOIN VSBA_AccionRealizada codificacion ON codificacion.IDDisparoAviso = DA.ID AND codificacion.IDTipoAccion = 5 "
                      + " LEFT JOIN PAC_Persona codi ON codificacion.IDTipoRealizador = 2 AND codificacion.IDRealizador = codi.ID "
                      + "WHERE a.IDTipoAviso = 3 ";
            }
        }

        /// <summary>
        /// The getter builds and returns a new PGConfigBuscadorSQL on every read, so
        /// BuscadorAlarmasCamposSeparadosPorRecurso can change the returned object without
        /// affecting later reads. The search fields cover client, room, disparo date, origin type
        /// and name, the per-action persons and resources, and numeric filters on the three
        /// Segundos columns.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL BuscadorAlarmasCamposSeparados
        {
            get
            {
                PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL();
                configBuscador.Titulo = Properties.Resources.ConsultasAvisos_BuscadorDeAlarmas;
                configBuscador.Descripcion = Properties.Resources.ConsultasAvisos_MuestraUnInformeConLasAlarmasGeneradasPorLosCl_Etc;
                configBuscador.VistaSQL = QueryAlarmasCamposSeparados;
                // These Campo names match the aliases of QueryAlarmasCamposSeparados, so the text
                // fields filter by name rather than id. IDTipoOrigen is filtered by id through a
                // combo over BD.REC_TipoRecurso.
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Cliente", Properties.Resources.ConsultasAvisos_Cliente), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelClienteAlQueEstanAsociada_Etc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("FechaDisparo", Properties.Resources.ConsultasAvisos_FechaDeDisparo, PGNucleo.Clases.Areas.PGConfigInforme.PGConfigInforme.TipoRangoEspecial.Indefinido), Properties.Resources.ConsultasAvisos_SeleccioneElRangoDeBusquedaParaLaFechaDeDispar_Etc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Habitacion", Properties.Resources.ConsultasAvisos_Habitacion), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreOParteDeLaHabitacionALaQueEs_Etc));

                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("IDTipoOrigen", Properties.Resources.ConsultasAvisos_TipoDeOrigen, null, default(PGCampoBusqueda.TipoOperadorCampoBusqueda), typeof(BD.REC_TipoRecurso), "ID", "Nombre"), Properties.Resources.ConsultasAvisos_SeleccioneUnoDeLosTiposDeOrigenDeLaAlarma));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Origen", Properties.Resources.FGestionAlarmas_Origen), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreOParteDelRecursoQueGeneroLaA_Etc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("PersonaAceptacion", Properties.Resources.ConsultasAvisos_AceptadoPor), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreOParteDelTrabajadorQueAcepto_Etc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("PersonaAtencion", Properties.Resources.ConsultasAvisos_AtendidoPor), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreOParteDelTrabajadorQueAtendi_Etc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("PersonaCodificacion", Properties.Resources.ConsultasAvisos_CodificadoPor), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreOParteDelTrabajadorQueCodifi_Etc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("RecursoAceptacion", Properties.Resources.ConsultasAvisos_AceptadoDesde), Properties.Resources.ConsultasAvisos_IntroduzcaElRecursoDesdeElQueSeAceptoElAviso));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("RecursoAtencion", Properties.Resources.ConsultasAvisos_AtendidoDesde), Properties.Resources.ConsultasAvisos_IntroduzcaElRecursoDesdeElQueSeAtendioElAviso));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("RecursoCodificacion", Properties.Resources.ConsultasAvisos_CodificadoDesde), Properties.Resources.ConsultasAvisos_IntroduzcaElRecursoDesdeElQueSeCodificoElAviso));
                // The numeric fields filter the raw DATEDIFF values in the Segundos columns, not
                // the Tiempo columns built from them.
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Numero("SegundosHastaAceptacion", Properties.Resources.Informe_SegundosHastaAceptacion, ""), Properties.Resources.Informe_SegundosHastaAceptacion_Desc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Numero("SegundosHastaAtencion", Properties.Resources.Informe_SegundosHastaAtencion, ""), Properties.Resources.Informe_SegundosHastaAtencion_Desc));
                configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Numero("SegundosHastaCodificacion", Properties.Resources.Informe_SegundosHastaCodificacion, ""), Properties.Resources.Informe_SegundosHastaCodificacion_Desc));

                // CampoID is IDAviso, taken from the disparo row. Several disparos of one aviso,
                // or repeated action combinations, therefore share one ID value in the results.
                configBuscador.CampoID = "IDAviso";
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDAviso", "ID", false));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Cliente", Properties.Resources.ConsultasAvisos_Cliente));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Habitacion", Properties.Resources.ConsultasAvisos_Habitacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TipoOrigen", Properties.Resources.ConsultasAvisos_TipoDeOrigen));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Origen", Properties.Resources.FGestionAlarmas_Origen));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Texto", Properties.Resources.ConsultasAvisos_TextoDeLaAlarma));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaDisparo", Properties.Resources.ConsultasAvisos_FechaDeDisparo));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PersonaAceptacion", Properties.Resources.ConsultasAvisos_AceptadoPor));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaAceptacion", Properties.Resources.ConsultasAvisos_FechaAceptacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("RecursoAceptacion", Properties.Resources.ConsultasAvisos_AceptadoDesde));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TiempoHastaAceptacion", Properties.Resources.Informe_TiempoHastaAceptacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("SegundosHastaAceptacion", Properties.Resources.Informe_SegundosHastaAceptacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ObservacionesAceptacion", Properties.Resources.ConsultasAvisos_ObsAceptacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PersonaAtencion", Properties.Resources.ConsultasAvisos_AtendidoPor));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaAtencion", Properties.Resources.ConsultasAvisos_FechaDeAtencion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("RecursoAtencion", Properties.Resources.ConsultasAvisos_AtendidoDesde));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TiempoHastaAtencion", Properties.Resources.Informe_TiempoHastaAtencion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("SegundosHastaAtencion", Properties.Resources.Informe_SegundosHastaAtencion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ObservacionesAtencion", Properties.Resources.ConsultasAvisos_ObsAtencion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PersonaCodificacion", Properties.Resources.ConsultasAvisos_CodificadoPor));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaCodificacion", Properties.Resources.ConsultasAvisos_FechaCodificacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("RecursoCodificacion", Properties.Resources.ConsultasAvisos_CodificadoDesde));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TiempoHastaCodificacion", Properties.Resources.Informe_TiempoHastaCodificacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("SegundosHastaCodificacion", Properties.Resources.Informe_SegundosHastaCodificacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ObservacionesCodificacion", Properties.Resources.ConsultasAvisos_ObsCodificacion));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("MotivoAccion", Properties.Resources.ConsultasAvisos_Motivo));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TiempoEnHabitacion", Properties.Resources.TiempoDeActividad));
                configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Audio", Properties.Resources.Informe_Audio));

                configBuscador.BusquedaPorCamposActiva = true;
                configBuscador.BusquedaPorCamposVisible = true;
                configBuscador.PermitirSeleccionMultiple = false;
                configBuscador.CampoOrden = "FechaDisparo";
                // Audio is IDAudio from the left join on SBA_Audio_DisparoAviso and is null when
                // the disparo has no audio row.
                configBuscador.CampoAudio = "Audio";
                configBuscador.OrdenarAscendente = false;
                configBuscador.BuscarAlIniciar = true;
                return configBuscador;
            }
        }

        /// <summary>
        /// Restricts the alarm report to one resource. A row qualifies when the resource is its
        /// aviso's IDOrigen or the IDRecursoMedio of its aceptacion, atencion or codificacion
        /// action. The fields for origin, per-action resources and per-action persons are removed,
        /// and FechaDisparo is replaced by an optional range placed first.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL BuscadorAlarmasCamposSeparadosPorRecurso(int idRecurso)
        {

            // Reading the property yields a fresh object, so the removals below do not alter what
            // other readers of BuscadorAlarmasCamposSeparados get.
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = BuscadorAlarmasCamposSeparados;
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "Origen");
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "RecursoAceptacion");
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "RecursoAtencion");
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "RecursoCodificacion");
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "PersonaAceptacion");
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "PersonaAtencion");
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "PersonaCodificacion");
            // The required FechaDisparo range is removed here and re-added below as optional. The
            // removal must come before the Insert so that the column does not end up with two
            // fields.
            configBuscador.CamposBusqueda.RemoveAll(x => x.Campo == "FechaDisparo");
            // This field is built with the parameterless constructor and gets no Titulo, unlike
            // the removed field, which carried the FechaDeDisparo title.
            configBuscador.CamposBusqueda.Insert(0, new PGCampoBusqueda_RangoFecha() { Campo = "FechaDisparo", TextoAyuda = Properties.Resources.ConsultasAvisos_SeleccioneElRangoDeBusquedaParaLaFechaDeDispar_Etc, Obligatorio = false, Configurable = true, Operador = PGCampoBusqueda.TipoOperadorCampoBusqueda.Personalizado, Valor = PGNucleo.Clases.Areas.PGConfigInforme.PGConfigInforme.TipoRangoEspecial.Indefinido });

            // The format string uses {0} four times with a single argument. Example: idRecurso 7
            // appends " AND (a.IDOrigen = 7 OR aceptacion.IDRecursoMedio = 7 OR
            // atencion.IDRecursoMedio = 7 OR codificacion.IDRecursoMedio = 7)" after the query's
            // final WHERE condition. The parentheses keep the ORs together under that AND.
            configBuscador.VistaSQL = QueryAlarmasCamposSeparados + String.Format(" AND (a.IDOrigen = {0} OR aceptacion.IDRecursoMedio = {0} OR atencion.IDRecursoMedio = {0} OR codificacion.IDRecursoMedio = {0})", idRecurso);
            return configBuscador;
        }

        /// <summary>
        /// Builds the per-field report query for messages or tasks. Mensaje pairs the message type
        /// with the Leido action. Any other value, Alarma included, falls to the default and
        /// selects Tarea with the Codificacion_Tarea action. The single joined action appears under
        /// the atencion alias, and its performer is named through VSBA_Actor.
        /// </summary>
        static string QueryAvisosCamposSeparados(BD.SBA_TipoAviso.EnumTipoSistema tipoAviso)
        {
            int idTipoAccion;
            int idTipoAviso;
            switch (tipoAviso)
            {
                case BD.SBA_TipoAviso.EnumTipoSistema.Mensaje:
                    idTipoAviso = (int)BD.SBA_TipoAviso.EnumTipoSistema.Mensaje;
                    idTipoAccion = (int)BD.SBA_TipoAccion.EnumTipoSistema.Leido;
                    break;
                default:
                    idTipoAviso = (int)BD.SBA_TipoAviso.EnumTipoSistema.Tarea;
                    idTipoAccion = (int)BD.SBA_TipoAccion.EnumTipoAccion.Codificacion_Tarea;
                    break;
            }
            // Placeholder {0} is the action type used in the atencion join and {1} is the notice
            // type in the WHERE, matching the order of the arguments. A disparo with no such
            // action keeps a null person, date and observations, and two such actions give two
            // rows. MotivoAccion is computed from atencion.ID, so it receives null when no action
            // was joined.
            return String.Format("SELECT da.ID, da.IDAviso, p.NombreCompleto as Cliente, z.Nombre as Habitacion,"
                      + "       actor.NombreCompuesto as Origen, a.Texto, da.Fecha as FechaDisparo, "
                      + "       aten.NombreCompuesto as PersonaAtencion, atencion.Fecha as FechaAtencion, atencion.Observaciones as ObservacionesAtencion, "
                      + "       dbo.SBA_TextoDetalleCodificacionMotivo(atencion.ID) as MotivoAccion, "
                      + "       dbo.SBA_TiempoDePersonalEnHabitacion(da.ID) as TiempoEnHabitacion, "
                      + "audio.IDAudio as Audio "
                      + "FROM SBA_Aviso a JOIN SBA_DisparoAviso da ON da.IDAviso = a.ID "
                      + " LEFT OUTER JOIN SBA_Audio_DisparoAviso audio ON da.ID = audio.IDDisparoAviso"
                      + " LEFT JOIN PAC_Persona p ON a.IDTipoReferencia = 1 AND a.IDReferencia = p.ID "
                      + " LEFT JOIN PLA_Zona z ON a.IDZona = z.ID "
                      + " LEFT JOIN VSBA_Actor actor ON actor.IDActor = a.IDOrigen AND actor.IDTipoActor = a.IDTipoOrigen"
                      + " LEFT JOIN SBA_AccionRealizada atencion ON atencion.IDDisparoAviso = DA.ID AND atencion.IDTipoAccion = {0} "
                      + " LEFT JOIN VSBA_Actor aten ON aten.IDActor = atencion.IDRealizador AND aten.IDTipoActor = atencion.IDTipoRealizador "
                      + "WHERE IDTipoAviso = {1} ", idTipoAccion, idTipoAviso);
        }

        /// <summary>
        /// Returns the message or task report searcher over QueryAvisosCamposSeparados. It picks
        /// titles and result labels by the same Mensaje-or-default split as the query builder. The
        /// search fields are identical for both kinds and only the labels of the atencion columns
        /// differ. TiempoEnHabitacion is listed only in the non-message case, although the query
        /// computes it for both.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL BuscadorAvisosCamposSeparados(BD.SBA_TipoAviso.EnumTipoSistema tipoAviso)
        {
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL();
            switch (tipoAviso)
            {
                case BD.SBA_TipoAviso.EnumTipoSistema.Mensaje:
                    configBuscador.Titulo = Properties.Resources.ConsultasAvisos_BuscadorDeMensajes;
                    configBuscador.Descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConLosMensajesRegistradosEnElS_Etc;
                    break;
                default:
                    configBuscador.Titulo = Properties.Resources.ConsultasAvisos_BuscadorDeTareas;
                    configBuscador.Descripcion = Properties.Resources.ConsultasAvisos_MuestraUnInformeConLasTareasGeneradasPorLosCli_Etc;
                    break;
            }
            configBuscador.VistaSQL = QueryAvisosCamposSeparados(tipoAviso);

            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("FechaDisparo", Properties.Resources.ConsultasAvisos_FechaDeCreacion, PGNucleo.Clases.Areas.PGConfigInforme.PGConfigInforme.TipoRangoEspecial.Indefinido), Properties.Resources.ConsultasAvisos_SeleccioneElRangoDeBusquedaParaLaFechaDeDispar_Etc));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Cliente", Properties.Resources.ConsultasAvisos_Cliente), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelClienteAlQueEstanAsociada_Etc));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Habitacion", Properties.Resources.ConsultasAvisos_Habitacion), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreOParteDeLaHabitacionALaQueEs_Etc));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Origen", Properties.Resources.FGestionAlarmas_Origen), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreOParteDelRecursoQueGeneroLaA_Etc));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("PersonaAtencion", Properties.Resources.ConsultasAvisos_FinalizadoPor), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelTrabajadorQueDioPorFinali_Etc));

            // The record key is IDAviso, not the disparo's own ID that the query also returns, so
            // disparos of one aviso share it.
            configBuscador.CampoID = "IDAviso";
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("IDAviso", "ID", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Cliente", Properties.Resources.ConsultasAvisos_Cliente));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Habitacion", Properties.Resources.ConsultasAvisos_Habitacion));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Origen", Properties.Resources.FGestionAlarmas_Origen));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Texto", Properties.Resources.ConsultasAvisos_Texto));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaDisparo", Properties.Resources.ConsultasAvisos_FechaDeCreacion));
            switch (tipoAviso)
            {
                case BD.SBA_TipoAviso.EnumTipoSistema.Mensaje:
                    configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PersonaAtencion", Properties.Resources.ConsultasAvisos_LeidoPor));
                    configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaAtencion", Properties.Resources.ConsultasAvisos_FechaDeLectura));
                    configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ObservacionesAtencion", Properties.Resources.ConsultasAvisos_ObservacionesDeLectura));
                    break;
                default:
                    configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PersonaAtencion", Properties.Resources.ConsultasAvisos_AtendidoPor));
                    configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaAtencion", Properties.Resources.ConsultasAvisos_FechaDeAtencion));
                    configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ObservacionesAtencion", Properties.Resources.ConsultasAvisos_ObsAtencion));
                    configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TiempoEnHabitacion", Properties.Resources.TiempoDeActividad));
                    break;
            }
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("MotivoAccion", Properties.Resources.ConsultasAvisos_Motivo));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Audio", Properties.Resources.Informe_Audio));

            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            configBuscador.PermitirSeleccionMultiple = false;
            configBuscador.CampoOrden = "FechaDisparo";
            configBuscador.CampoAudio = "Audio";
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            return configBuscador;
        }

        static String VistaAlarmasPorCliente
        {
            get
            {
                // The window runs up to and including DATEADD(day, 1, @FECHAFIN), so a date-only
                // end value covers the whole end day. Porcentaje is '-' when @Total is 0.
                // Otherwise 100 × count / @Total is computed in money, cast to varchar with two
                // decimals and suffixed with ' %'. Example: 5 of 20 alarms gives '25.00 %'. The
                // LIKE '%'+@NombreCompleto+'%' test matches any substring of the name. The token
                // @CondicionMulticentro1 sits between the WHERE and the GROUP BY.
                return "DECLARE @Total int SET @Total = (SELECT COUNT(*) " +
                "                FROM SBA_DisparoAviso DA " +
                "                LEFT JOIN SBA_Aviso A ON (A.ID=DA.IDAviso AND A.IDTipoReferencia = " + (int)BD.SBA_TipoActor.EnumTipoSistema.Cliente + ") " +
                "                WHERE A.IDTipoAviso = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + " AND DA.Fecha>=@FECHAINI AND DA.Fecha<=DATEADD(day, 1, @FECHAFIN)) " +
                "" +
                "SELECT P.ID, P.NombreCompleto, COUNT(DA.ID) AS Total," +
                "       CASE @Total WHEN 0" +
                "       THEN '-' ELSE CAST(CAST( 100 * COUNT(DA.ID) AS money)/ CAST(@Total AS money) AS varchar(10)) + ' %' END AS 'Porcentaje' ,C.CentroId as Centro " +
                "FROM CLI_Cliente C " +
                "LEFT JOIN PAC_Persona P ON (C.IDPersona = P.ID) " +
                "LEFT JOIN SBA_Aviso A ON (A.IDReferencia = C.IDPersona AND A.IDTipoReferencia = " + (int)BD.SBA_TipoActor.EnumTipoSistema.Cliente + " AND A.IDTipoAviso = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + ") " +
                "LEFT JOIN SBA_DisparoAviso DA ON (DA.IDAviso = A.ID AND DA.Fecha >= @FECHAINI AND DA.Fecha <= DATEADD(day, 1, @FECHAFIN) ) " +
                "WHERE (NombreCompleto LIKE '%'+@NombreCompleto+'%') " +
                "@CondicionMulticentro1 " +
                "GROUP BY P.ID, P.NombreCompleto, C.CentroId "
                  ;
            }
        }

        /// <summary>
        /// The Campo of each search field here is an @-parameter of VistaAlarmasPorCliente rather
        /// than an output column, and editing the SQL view is turned off.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorVistaAlarmasPorCliente(string titulo, String descripcion)
        {
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL(VistaAlarmasPorCliente);
            configBuscador.Titulo = titulo;
            configBuscador.Descripcion = descripcion;

            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("@NombreCompleto", Properties.Resources.ConsultasAvisos_Cliente), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreCompletoDelCliente));
            // Both dates default to the current month, from day 1 to its last day, and are shown
            // as short dates.
            configBuscador.CamposBusqueda.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda_Fecha("@FECHAINI", Properties.Resources.ConsultasAvisos_FechaDeInicio, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)) { Formato = PGFormatoFecha.ShortDate, TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeInicioDelIntervaloDeFechasParaRealizarLaBusqueda, Obligatorio = true });
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FECHAFIN", Properties.Resources.ConsultasAvisos_FechaDeFin, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1)) { Formato = PGFormatoFecha.ShortDate, TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeFinDelIntervaloDeFechasParaRealizarLaBusqueda, Obligatorio = true });
            // ID is P.ID from PAC_Persona, reached through the client's IDPersona.
            configBuscador.CampoID = "ID";
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ID", "ID", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NombreCompleto", Properties.Resources.ConsultasAvisos_Cliente));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Total", Properties.Resources.ConsultasAvisos_NumeroDeAlarmas));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Porcentaje", Properties.Resources.ConsultasAvisos_Porcentaje));

            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            configBuscador.PermitirSeleccionMultiple = false;
            configBuscador.CampoOrden = "NombreCompleto";
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            configBuscador.PermitirModificarVistaSQL = false;
            return configBuscador;
        }

        static String VistaAlarmasPorTrabajador
        {
            get
            {
                // For workers, the date test sits in the disparo join, so actions outside the
                // window keep a null DA.ID and COUNT(DA.ID) leaves them out; a worker with none in
                // range shows Total 0. The ID -1 part groups by AR.CentroId, so it yields one row
                // per centre that has such actions and none when there are none. UNION drops exact
                // duplicate rows. Porcentaje uses the same money arithmetic as the per-client
                // view, so 3 of 12 gives '25.00 %'.
                return "DECLARE @Total int SET @Total = (SELECT COUNT(*) " +
                "             FROM SBA_AccionRealizada AR, SBA_DisparoAviso DA " +
                "              WHERE AR.IDDisparoAviso = DA.ID AND DA.Fecha >= @FECHAINI AND " +
                "                     DA.Fecha <= DATEADD(day, 1, @FECHAFIN) AND AR.IDTipoAccion = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + ") " +
                "" +
                "SELECT C.ID, C.NombreCompleto, C.Total, C.Porcentaje, C.CentroId as Centro " +
                "FROM " +
                "(SELECT P.ID, NombreCompleto, COUNT(DA.ID) AS Total," +
                "       CASE @Total WHEN 0" +
                "      THEN '-' ELSE CAST(CAST( 100 * COUNT(DA.ID) AS money)/ CAST(@Total AS money) AS varchar(10)) + ' %' END AS 'Porcentaje', T.CentroId" +
                " FROM "+
                "   TRA_Trabajador T"+
                "  LEFT JOIN PAC_Persona P ON (T.IDPersona = P.ID)"+
                "  LEFT JOIN SBA_AccionRealizada AR ON (AR.IDRealizador = T.IDPersona AND AR.IDTipoRealizador = "+ (int)BD.SBA_TipoActor.EnumTipoSistema.Personal + "" +
                " AND AR.IDTipoAccion = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + ")" +
                "  LEFT JOIN SBA_DisparoAviso DA ON (AR.IDDisparoAviso = DA.ID AND DA.Fecha >= @FECHAINI AND " +
                "                                    DA.Fecha <= DATEADD(day, 1, @FECHAFIN)) " +
                "GROUP BY P.ID, NombreCompleto, T.CentroId" +
                " union " +
                " SELECT -1, '" + Properties.Resources.ConsultasAvisos_AtendidoPorSistema + "' as NombreCompleto, COUNT(DA.ID) AS Total," +
                "       CASE @Total WHEN 0" +
                "      THEN '-' ELSE CAST(CAST( 100 * COUNT(DA.ID) AS money)/ CAST(@Total AS money) AS varchar(10)) + ' %' END AS 'Porcentaje', AR.CentroId" +
                " FROM SBA_AccionRealizada AR "+
                "  LEFT JOIN SBA_DisparoAviso DA ON (AR.IDDisparoAviso = DA.ID AND DA.Fecha >= @FECHAINI AND " +
                "                                    DA.Fecha < DATEADD(day, 1, @FECHAFIN))" +
                " where AR.IDTipoRealizador = 7 AND AR.IDTipoAccion = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + " " +
                "GROUP BY AR.CentroId" +
                ") AS C " +
                "WHERE NombreCompleto LIKE '%' + @Nombre + '%' " +
                "@CondicionMulticentro1"
                  ;
            }
        }

        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorVistaAlarmasPorTrabajador(string titulo, String descripcion)
        {
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL(VistaAlarmasPorTrabajador);
            configBuscador.Titulo = titulo;
            configBuscador.Descripcion = descripcion;

            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("@Nombre", Properties.Resources.ConsultasAvisos_Trabajador), Properties.Resources.ConsultasAvisos_IntroduzcaElNombreDelTrabajadorQueAtendioLaAlarma));
            configBuscador.CamposBusqueda.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda_Fecha("@FECHAINI", Properties.Resources.ConsultasAvisos_FechaDeInicio, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)) { Formato = PGFormatoFecha.ShortDate, TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeInicioDelIntervaloDeFechasParaRealizarLaBusqueda, Obligatorio = true });
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FECHAFIN", Properties.Resources.ConsultasAvisos_FechaDeFin, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1)) { Formato = PGFormatoFecha.ShortDate, TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeFinDelIntervaloDeFechasParaRealizarLaBusqueda, Obligatorio = true });
            configBuscador.CampoID = "ID";
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ID", "ID", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NombreCompleto", Properties.Resources.ConsultasAvisos_Trabajador));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Total", Properties.Resources.ConsultasAvisos_NumeroDeAlarmas));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Porcentaje", Properties.Resources.ConsultasAvisos_Porcentaje));

            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            configBuscador.PermitirSeleccionMultiple = false;
            configBuscador.CampoOrden = "NombreCompleto";
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            configBuscador.PermitirModificarVistaSQL = false;
            return configBuscador;
        }
        

        static String VistaTiempoMedioAccionTrabajador
        {
            get
            {
                // Each action row is joined to every matching presence row of the same worker and
                // disparo. An action with two presence rows therefore counts twice in the delay
                // average, and an action with none still counts in Segundos, with a null presence
                // value.
                return "SELECT P.ID, P.NombreCompleto," +
                "       AVG(DATEDIFF(second, DA.Fecha, AR.Fecha)) as Segundos," +
                "       dbo.SegundosComoTexto(AVG(DATEDIFF(second, DA.Fecha, AR.Fecha))) AS Tiempo," +
                "       AVG(DATEDIFF(second, PH.FechaEntrada, PH.FechaSalida)) as SegundosPresencia," +
                "       dbo.SegundosComoTexto(AVG(DATEDIFF(second, PH.FechaEntrada, PH.FechaSalida))) AS TiempoPresencia, T.CentroId as Centro" +
                " FROM TRA_Trabajador T "+
                "  LEFT JOIN PAC_Persona P ON (T.IDPersona = P.ID) " +
                "  LEFT JOIN SBA_AccionRealizada AR ON (AR.IDRealizador = T.IDPersona AND AR.IDTipoRealizador = " + (int)BD.SBA_TipoActor.EnumTipoSistema.Personal + "" +
                "  AND AR.IDTipoAccion = @IDTipoAccion) " +
                "  LEFT JOIN SBA_DisparoAviso DA ON (AR.IDDisparoAviso = DA.ID AND DA.Fecha >= @FECHAINI AND " +
                "                                    DA.Fecha <= DATEADD(day, 1, @FECHAFIN)) " +
                "  LEFT JOIN SBA_PersonalEnHabitacion PH ON (ph.IDActor = T.IDPersona AND ph.IDDisparoAviso= DA.ID) " +
                " GROUP BY P.ID, P.NombreCompleto, T.CentroId"
                  ;
            }
        }

        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorVistaTiempoMedioAccionTrabajador(string titulo, String descripcion)
        {
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL(VistaTiempoMedioAccionTrabajador);
            configBuscador.Titulo = titulo;
            configBuscador.Descripcion = descripcion;

            // NombreCompleto has no @, so it filters the output column, unlike the date and action
            // fields, which feed parameters. Its help text is a literal string rather than a
            // resource.
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("NombreCompleto", Properties.Resources.ConsultasAvisos_Trabajador), "Introduzca el nombre completo (o parte) de un trabajador"));
            configBuscador.CamposBusqueda.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda_Fecha("@FECHAINI", Properties.Resources.ConsultasAvisos_FechaDeInicio, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)) { Formato = PGFormatoFecha.ShortDate, TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeInicioDelIntervaloDeFechasParaRealizarLaBusqueda, Obligatorio = true });
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FECHAFIN", Properties.Resources.ConsultasAvisos_FechaDeFin, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1)) { Formato = PGFormatoFecha.ShortDate, TextoAyuda = Properties.Resources.ConsultasAvisos_IntroduzcaLaFechaDeFinDelIntervaloDeFechasParaRealizarLaBusqueda, Obligatorio = true });

            // The combo's initial value is the integer of the Alarma notice type. Its options come
            // from the SBA_TipoAccion rows whose IDTipoAviso is that same value, storing ID and
            // showing Nombre.
            PGCampoBusqueda_ComboBox cb = new PGCampoBusqueda_ComboBox("@IDTipoAccion", Properties.Resources.ConsultasAvisos_TipoDeAccion, (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma, default(PGCampoBusqueda.TipoOperadorCampoBusqueda), "SELECT * FROM SBA_TipoAccion WHERE IDTipoAviso = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma, "ID", "Nombre");
            cb.TextoAyuda = Properties.Resources.ConsultasAvisos_SeleccioneUnTipoDeAccion;
            // Only one value is allowed because the SQL tests AR.IDTipoAccion = @IDTipoAccion with
            // a single equality.
            cb.PermitirMultiplesValores = false;
            configBuscador.CamposBusqueda.Add(cb);

            configBuscador.CampoID = "ID";
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ID", "ID", false));
            // Segundos and SegundosPresencia pass false as the third argument and share the
            // ConsultasAvisos_Segundos title. The Tiempo columns are built from the same averages
            // by dbo.SegundosComoTexto.
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Segundos", Properties.Resources.ConsultasAvisos_Segundos, false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NombreCompleto", Properties.Resources.ConsultasAvisos_Trabajador));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Tiempo", Properties.Resources.ConsultasAvisos_TiempoMedio));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("SegundosPresencia", Properties.Resources.ConsultasAvisos_Segundos, false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TiempoPresencia", Properties.Resources.ConsultasAvisos_TiempoMedioPresencia));

            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            configBuscador.PermitirSeleccionMultiple = false;
            configBuscador.CampoOrden = "NombreCompleto";
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            return configBuscador;
        }



        static String VistaTiemposMediosCentroMulticentro
        {
            get
            {
                // The percentages divide an over-threshold count of actions by numAlarmas, the
                // count of non-live alarm disparos, and format the result with str(x, 5, 2).
                // Example: 3 over 40 gives 7.5, rendered ' 7.50' and suffixed '%'. A missing
                // over-threshold count makes the whole percentage null. An action whose disparo is
                // out of range gets a null da.CentroId and lands in a null group that no equality
                // join matches. In the over-threshold subqueries, its null DATEDIFF fails the >
                // test.
                return

                        "SELECT Alarmas.CentroId as Centro, " +
                             "     Alarmas.NumAlarmas, " +
                             "    TiempoAceptacion.SegAceptacionMedia, dbo.SegundosComoTexto(TiempoAceptacion.SegAceptacionMedia) AS AceptacionMedia, " +
                             "    TiempoAtencion.SegAtencionMedia, dbo.SegundosComoTexto(TiempoAtencion.SegAtencionMedia) AS AtencionMedia, TiempoPresencia.SegPresenciaHabitacionMedia," +
                             "     dbo.SegundosComoTexto(TiempoPresencia.SegPresenciaHabitacionMedia) AS PresenciaHabitacionMedia, " +
                             "    AlarmasAceptadasSobreMedia.numAlarmasAceptadasSobreMedia AS NumAceptadasSobreMedia," +
                             "           CASE WHEN numAlarmas = 0 THEN '0.00%' ELSE str((AlarmasAceptadasSobreMedia.numAlarmasAceptadasSobreMedia* 100.0 / numAlarmas), 5, 2)+'%' END AS PorcentajeAceptadasSobreMedia, " +
                             "     AlarmasAtendidasSobreMedia.numAlarmasAtendidasSobreMedia AS NumAtendidasSobreMedia," +
                             "           CASE WHEN numAlarmas = 0 THEN '0.00%' ELSE str((AlarmasAtendidasSobreMedia.numAlarmasAtendidasSobreMedia* 100.0 / numAlarmas), 5, 2)+'%' END AS PorcentajeAtendidasSobreMedia " +
                             "FROM " +
                             "(    " +
                             "    SELECT COUNT(da.ID)AS numAlarmas, da.CentroId" +
                             "    FROM SBA_DisparoAviso da, SBA_Aviso a" +
                             "    WHERE a.idtipoAviso = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + " AND a.ID = da.idAviso AND da.Vivo = 0 AND Fecha BETWEEN @RANGO_INI AND @RANGO_FIN" +
                             "    group by(da.CentroId) " +
                             ") AS Alarmas " +
                             "LEFT OUTER JOIN " +
                             "(" +
                             "    SELECT AVG(DATEDIFF(second, da.Fecha, ar.Fecha)) AS SegAceptacionMedia, da.CentroId" +
                             "    FROM SBA_AccionRealizada ar" +
                             "    LEFT JOIN SBA_DisparoAviso da ON(ar.IDDisparoAviso = da.ID AND da.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN)" +
                             "    WHERE ar.IDTipoAccion = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + "" +
                             "    group by(da.CentroId) " +
                             ") AS TiempoAceptacion ON Alarmas.CentroId = TiempoAceptacion.CentroId " +
                             "LEFT OUTER JOIN " +
                             "(" +
                             "    SELECT AVG(DATEDIFF(second, DA.Fecha, AR.Fecha)) AS SegAtencionMedia, da.CentroId" +
                             "    FROM SBA_AccionRealizada AR" +
                             "    LEFT JOIN SBA_DisparoAviso DA ON(AR.IDDisparoAviso = DA.ID AND DA.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN)" +
                             "    WHERE AR.IDTipoAccion = 4" +
                             "    group by(da.CentroId) " +
                             ") AS TiempoAtencion ON Alarmas.CentroId = TiempoAtencion.CentroId " +
                             "LEFT OUTER JOIN " +
                             "(" +
                             "    SELECT AVG(DATEDIFF(second, FechaInicio, FechaFin)) as SegPresenciaHabitacionMedia, CentroId" +
                             "    FROM SBA_Presencia P	WHERE P.FechaInicio BETWEEN @RANGO_INI AND @RANGO_FIN" +
                             "    group by(CentroId) " +
                             ") AS TiempoPresencia ON Alarmas.CentroId = TiempoPresencia.CentroId " +
                             "LEFT OUTER JOIN " +
                             "(" +
                             "    SELECT COUNT(DA.ID) AS numAlarmasAceptadasSobreMedia, AR.CentroId" +
                             "    FROM SBA_AccionRealizada AR" +
                             "    LEFT JOIN SBA_DisparoAviso DA ON(AR.IDDisparoAviso = DA.ID AND DA.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN)" +
                             "	WHERE AR.IDTipoAccion = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + " AND DATEDIFF(second, DA.Fecha, AR.Fecha) > @TIEMPOMAXACEPTACION" +
                             "    group by(AR.CentroId) " +
                             ") AS AlarmasAceptadasSobreMedia " +
                             "ON Alarmas.CentroId = AlarmasAceptadasSobreMedia.CentroId " +
                             "LEFT OUTER JOIN " +
                             "(" +
                             "    SELECT COUNT(DA.ID) AS numAlarmasAtendidasSobreMedia, AR.CentroId" +
                             "    FROM SBA_AccionRealizada AR" +
                             "    LEFT JOIN SBA_DisparoAviso DA ON(AR.IDDisparoAviso = DA.ID AND DA.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN)" +
                             "	WHERE AR.IDTipoAccion = 4 AND DATEDIFF(second, DA.Fecha, AR.Fecha) > @TIEMPOMAXATENCION" +
                             "    group by(AR.CentroId) " +
                             ") AS AlarmasAtendidasSobreMedia" +
                             " ON Alarmas.CentroId = AlarmasAtendidasSobreMedia.CentroId "
                  ;
            }
        }

        /// <summary>
        /// Single-centre version of the same measures, computed over all rows together without
        /// grouping by centre.
        /// </summary>
        static String VistaTiemposMediosCentro
        {
            get
            {
                // The six derived tables are comma-joined, which is a cross join. Each is an
                // aggregate with no GROUP BY, and such an aggregate returns one row even over no
                // data, so the result is always exactly one row. With no alarms, numAlarmas is 0,
                // both percentages read '0.00%' and the averages are null. Example: 40 alarms with
                // 10 slow acceptances gives str(25.0, 5, 2) = '25.00' plus '%'.
                return
                    "SELECT Alarmas.NumAlarmas, " +
                    "       TiempoAceptacion.SegAceptacionMedia, " +
                    "       dbo.SegundosComoTexto(TiempoAceptacion.SegAceptacionMedia) AS AceptacionMedia, " +
                    "       TiempoAtencion.SegAtencionMedia, " +
                    "       dbo.SegundosComoTexto(TiempoAtencion.SegAtencionMedia) AS AtencionMedia, " +
                    "	    TiempoPresencia.SegPresenciaHabitacionMedia, " +
                    "       dbo.SegundosComoTexto(TiempoPresencia.SegPresenciaHabitacionMedia) AS PresenciaHabitacionMedia, " +
                    "       AlarmasAceptadasSobreMedia.numAlarmasAceptadasSobreMedia AS NumAceptadasSobreMedia," +
                    "       CASE WHEN numAlarmas = 0 THEN '0.00%' ELSE str((AlarmasAceptadasSobreMedia.numAlarmasAceptadasSobreMedia * 100.0 / numAlarmas), 5, 2)+'%' END AS PorcentajeAceptadasSobreMedia," +
                    "       AlarmasAtendidasSobreMedia.numAlarmasAtendidasSobreMedia AS NumAtendidasSobreMedia," +
                    "       CASE WHEN numAlarmas = 0 THEN '0.00%' ELSE str((AlarmasAtendidasSobreMedia.numAlarmasAtendidasSobreMedia * 100.0 / numAlarmas), 5, 2)+'%' END AS PorcentajeAtendidasSobreMedia " +
                    "FROM " +
                    "     (SELECT COUNT(da.ID) AS numAlarmas" +
                    "      FROM SBA_DisparoAviso da," +
                    "      SBA_Aviso a" +
                    "      WHERE a.idtipoAviso = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + " AND a.ID = da.idAviso AND da.Vivo = 0 AND Fecha BETWEEN @RANGO_INI AND @RANGO_FIN) AS Alarmas " +
                    "	  , " +
                    "	  (SELECT AVG(DATEDIFF(second, da.Fecha, ar.Fecha)) AS SegAceptacionMedia" +
                    "        FROM SBA_AccionRealizada ar" +
                    "        LEFT JOIN SBA_DisparoAviso da ON(ar.IDDisparoAviso = da.ID AND da.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN) " +
                    "		 	WHERE ar.IDTipoAccion = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + "" +
                    "    ) AS TiempoAceptacion " +
                    "	  , " +
                    "	  (" +
                    "        SELECT AVG(DATEDIFF(second, DA.Fecha, AR.Fecha)) AS SegAtencionMedia" +
                    "        FROM SBA_AccionRealizada AR" +
                    "        LEFT JOIN SBA_DisparoAviso DA ON(AR.IDDisparoAviso = DA.ID AND DA.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN) " +
                    "		WHERE AR.IDTipoAccion = 4) AS TiempoAtencion " +
                    "	  , " +
                    "	  (" +
                    "        SELECT AVG(DATEDIFF(second, FechaInicio, FechaFin)) as SegPresenciaHabitacionMedia" +
                    "        FROM SBA_Presencia P" +
                    "		 WHERE P.FechaInicio BETWEEN @RANGO_INI AND @RANGO_FIN " +
                    "	  ) AS TiempoPresencia " +
                    "	  ,  " +
                    "	  (" +
                    "        SELECT COUNT(DA.ID) AS numAlarmasAceptadasSobreMedia" +
                    "        FROM SBA_AccionRealizada AR" +
                    "        LEFT JOIN SBA_DisparoAviso DA ON(AR.IDDisparoAviso = DA.ID AND DA.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN) " +
                    "		WHERE AR.IDTipoAccion = " + (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma + " AND DATEDIFF(second, DA.Fecha, AR.Fecha) > @TIEMPOMAXACEPTACION " +
                    "	  ) AS AlarmasAceptadasSobreMedia " +
                    "	  , " +
                    "	  (" +
                    "        SELECT COUNT(DA.ID) AS numAlarmasAtendidasSobreMedia" +
                    "        FROM SBA_AccionRealizada AR" +
                    "        LEFT JOIN SBA_DisparoAviso DA ON(AR.IDDisparoAviso = DA.ID AND DA.Fecha BETWEEN @RANGO_INI AND @RANGO_FIN) " +
                    "		WHERE AR.IDTipoAccion = 4 AND DATEDIFF(second, DA.Fecha, AR.Fecha) > @TIEMPOMAXATENCION " +
                    "	  ) AS AlarmasAtendidasSobreMedia "
                  ;
            }
        }

        /// <summary>
        /// Returns the average-times searcher. It chooses the grouped multicentre SQL or the
        /// single-row SQL from the client container's licence, then adds a required period and two
        /// threshold fields in seconds. CampoID is NumAlarmas and no CampoOrden is set.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorVistaTiemposMediosCentro(string titulo, String descripcion)
        {
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL();

            try
            {
                // The multicentre query is used only when the licence is multicentre and not in
                // development mode. Development mode always gets the single-row query.
                if (!PGNucleo.PGFContenedorCliente.IContenedorCliente.Licencia.ModoDesarrollo && (PGNucleo.PGFContenedorCliente.IContenedorCliente.Licencia.Multicentro))
                {
                    configBuscador.VistaSQL = VistaTiemposMediosCentroMulticentro;
                }
                else
                {
                    configBuscador.VistaSQL = VistaTiemposMediosCentro;
                }
            }
            catch
            {
                // Any exception while reading the licence falls back to the single-row query
                // instead of propagating out of the builder.
                configBuscador.VistaSQL = VistaTiemposMediosCentro;
            }
            configBuscador.Titulo = titulo;
            configBuscador.Descripcion = descripcion;

            // The SQL reads @RANGO_INI and @RANGO_FIN, while this required range field is named
            // @RANGO and starts on TipoRangoEspecial.UltimoMes. From here on, titles and help
            // texts are literal strings rather than resources.
            PGCampoBusqueda_RangoFecha cb = new PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda_RangoFecha("@RANGO", "Periodo", PGNucleo.Clases.Areas.PGConfigInforme.PGConfigInforme.TipoRangoEspecial.UltimoMes) { TextoAyuda = "Introduzca el intervalo de fechas para realizar la búsqueda", Obligatorio = true, Formato = PGFormatoFecha.ShortDate };
            configBuscador.CamposBusqueda.Add(cb);

            // Both thresholds start at 0, and the SQL test is DATEDIFF > threshold, so with 0
            // every action whose delay is above zero seconds counts as over the limit. The
            // comparison applied is the > written in the SQL.
            PGCampoBusqueda_Numero cbo = new PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda_Numero("@TIEMPOMAXACEPTACION", "Tiempo máximo de aceptación", 0) { Operador = PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda.TipoOperadorCampoBusqueda.MayorIgualQue, TextoAyuda = "Tiempo que el centro considera como máximo para aceptar alarmas. El informe mostrará las alarmas que superen este tiempo", Obligatorio = true };
            configBuscador.CamposBusqueda.Add(cbo);
            cbo = new PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda_Numero("@TIEMPOMAXATENCION", "Tiempo máximo de atención", 0) { Operador = PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda.TipoOperadorCampoBusqueda.MayorIgualQue, TextoAyuda = "Tiempo que el centro considera como máximo para atender alarmas. El informe mostrará las alarmas que superen este tiempo", Obligatorio = true };
            configBuscador.CamposBusqueda.Add(cbo);

            // NumAlarmas is used as the record key. In the single-centre query there is only one
            // row, and in the multicentre query two centres with equal counts share the same key
            // value.
            configBuscador.CampoID = "NumAlarmas";
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NumAlarmas", "Número de alarmas"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("SegAceptacionMedia", "Tiempo aceptación media (seg)"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("AceptacionMedia", "Tiempo aceptación media"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("SegAtencionMedia", "Tiempo atención media (seg)"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("AtencionMedia", "Tiempo atención media"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("SegPresenciaHabitacionMedia", "Tiempo medio de presencia en habitación (seg)"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PresenciaHabitacionMedia", "Tiempo medio de presencia en habitación"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NumAceptadasSobreMedia", "Aceptadas sobre tiempo máximo"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PorcentajeAceptadasSobreMedia", "Aceptadas sobre tiempo máximo (%)"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NumAtendidasSobreMedia", "Atendidas sobre tiempo máximo"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("PorcentajeAtendidasSobreMedia", "Atendidas sobre tiempo máximo (%)"));

            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            configBuscador.PermitirSeleccionMultiple = false;
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            return configBuscador;
        }


        /// <summary>
        /// Presence list from SBA_Presencia, with zone, start and end presence-type names, worker
        /// name, terminal, start and end resource names, and duration. The INNER JOINs drop any
        /// presence whose zone, TipoPresenciaInicio, TipoPresenciaFin, terminal or start resource
        /// has no matching row. The worker and end resource are optional: an unmatched worker shows
        /// 'No identificado' and an unmatched end resource gives a null RecursoFin.
        /// DuracionPresenciaSegundos is null while FechaFin is null.
        /// </summary>
        static String ConsultaPresencias
        {
            get
            {
                return "SELECT A.ID, A.UUIDPresencia, A.IDZona, A.IDTerminal, A.IDZonaTerminal, A.IDPersonal, A.IDTipoTrabajador, A.FechaInicio," +
                    " A.FechaFin,A.TipoPresenciaInicio,A.TipoPresenciaFin,A.IDRecursoInicio,A.CodigoInicio, A.FechaActualizacion, A.IDRecursoFin, A.CodigoFin, A.CentroId, B.Nombre NombreZona," +
                    " C.Nombre TipoPresenciaInicial,D.Nombre TipoPresenciaFinal, ISNULL(E.NombreCompleto, 'No identificado') NombreTrabajador, F.Nombre Terminal, " +
                    " G.Nombre RecursoIncio, H.Nombre RecursoFin, DATEDIFF(second,FechaInicio,FechaFin) DuracionPresenciaSegundos," +
                    " dbo.SegundosComoTexto(DATEDIFF(second,FechaInicio,FechaFin)) DuracionPresencia" +
                    " FROM SBA_Presencia A" +
                    " INNER JOIN PLA_Zona B ON A.IDZona = B.ID" +
                    " INNER JOIN SBA_TipoPresencia C ON A.TipoPresenciaInicio = C.ID" +
                    " INNER JOIN SBA_TipoPresencia D ON A.TipoPresenciaFin = D.ID" +
                    " LEFT JOIN PAC_Persona E ON A.IDPersonal = E.ID" +
                    " INNER JOIN REC_Recurso F ON A.IDTerminal = F.ID" +
                    " INNER JOIN REC_Recurso G ON A.IDRecursoInicio = G.ID" +
                    " LEFT JOIN REC_Recurso H ON A.IDRecursoFin = H.ID "
                  ;
            }
        }
        /// <summary>
        /// Searcher over ConsultaPresencias with filters on entry date, worker, zone, terminal and
        /// duration in seconds, listing the newest entries first. Every Campo is an output alias of
        /// that query, and PermitirConfigurarBusqueda is enabled.
        /// </summary>
        public static PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador BuscadorVistaPresencias(string titulo, string descripcion)
        {
            PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL configBuscador = new PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscadorSQL(ConsultaPresencias);
            configBuscador.Titulo = titulo;
            configBuscador.Descripcion = descripcion;

            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("FechaInicio", "Fecha Entrada"), "Introduzca un rango de fechas"));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("NombreTrabajador", Properties.Resources.ConsultasAvisos_Trabajador), "Introduzca el nombre completo (o parte) de un trabajador"));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("NombreZona", "Zona", ""), "Introduzca filtro para la zona"));
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Terminal", "Terminal", ""), "Introduzca filtro para el terminal"));
            // The duration filter works on the numeric seconds column, which is null for presences
            // that have no FechaFin.
            configBuscador.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Numero("DuracionPresenciaSegundos", "Tiempo en habitación", ""), "Introduzca filtro para duración"));
            
            configBuscador.CampoID = "ID";
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("ID", "ID", false));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NombreTrabajador", Properties.Resources.ConsultasAvisos_Trabajador));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("NombreZona", "Zona"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("Terminal", "Terminal"));
            // RecursoIncio is spelled exactly as the alias in ConsultaPresencias, and the two must
            // stay identical for the column to be found.
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("RecursoIncio", "Dispositivo Entrada"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaInicio", "Fecha Entrada"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("TipoPresenciaInicial", "Tipo Presencia Inicio"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("RecursoFin", "Dispositivo Salida"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("FechaFin", "Fecha Salida"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("DuracionPresenciaSegundos", "Duración (Segundos)"));
            configBuscador.CamposResultado.Add(new PGNucleo.Clases.Areas.PGBuscador.PGCampoResultado("DuracionPresencia", "Duración"));
            
            configBuscador.BusquedaPorCamposActiva = true;
            configBuscador.BusquedaPorCamposVisible = true;
            configBuscador.PermitirSeleccionMultiple = false;
            configBuscador.CampoOrden = "FechaInicio";
            configBuscador.OrdenarAscendente = false;
            configBuscador.BuscarAlIniciar = true;
            configBuscador.PermitirConfigurarBusqueda = true;
            return configBuscador;
        }
    }
}
