/*
 * Builds painted presence objects for professionals from SAPresencia records. The concrete
 * subclass is picked by identification type or, when that type is unknown, by the worker's type
 * read from the database. A static constructor loads all worker types into a shared dictionary
 * once. Each instance resolves its zone name from a zone list and takes its reference image from
 * the person's stored picture. The factory then sets the visibility checker, and
 * ActualizarPresencia swaps the presence, zone, information and image in place, so existing
 * references to the object see the new data.
 */
using BD;
using Modulo_Avisos.Interfaces;
using Modulo_Avisos.Properties;
using PAComun;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static PAComun.Clases.NewSistemaCodificaciones.Presencia.SAPresencia;

namespace Modulo_Avisos.Clases
{
    /// <summary>
    /// Clase base para los distintos tipos de presencia de profesionales en el centro (enfermera, localizacion, médico...).
    /// </summary>
    /// 
    /// <inheritdoc/>
    public abstract class ObjetoPintablePresencia : ObjetoPintable
    {
        private Image _ImagenReferencia;
        /// <summary>
        /// Only ActualizarPresencia assigns this field. The constructor leaves it null, so
        /// InformacionLista and InformacionPlano return null until an update runs.
        /// </summary>
        protected InformacionObjetoPintablePresencia _Informacion;
        /// <summary>
        /// Shared by every subclass and keyed by worker type ID. It is filled once in the static
        /// constructor.
        /// </summary>
        public static Dictionary<int, SBA_TipoTrabajador> _ListaTipoTrabajador;

        protected abstract int IDTipoTrabajador { get; }
        /// <summary>
        /// Throws KeyNotFoundException when the subclass's IDTipoTrabajador is not among the loaded
        /// rows.
        /// </summary>
        private SBA_TipoTrabajador TipoTrabajador => _ListaTipoTrabajador[IDTipoTrabajador];

        public abstract Image ImagenTipoPresencia { get; }
        protected override Image ImagenPorDefecto => PAComun.Properties.Resources.Presencia_Fichaje;
        /// <summary>
        /// Taken from the hash of the internal UUID, so two different presences can end up with the
        /// same ID. It is 0 when Presencia is null.
        /// </summary>
        public override int ID => Presencia?.UUIDInternoPresencia.GetHashCode() ?? 0;
        public override Guid UUID => Presencia?.UUIDInternoPresencia ?? Guid.Empty;
        public override TipoObjetoPintable Tipo => TipoObjetoPintable.Presencia;
        public override InformacionObjetoPintable InformacionLista => _Informacion;
        public override InformacionObjetoPintable InformacionPlano => _Informacion;
        protected override Image ImagenReferencia => _ImagenReferencia;
        protected override Image ImagenSecundaria => null;
        public SAPresencia Presencia { get; set; }

        /// <summary>
        /// Constructora del objeto.
        /// </summary>
        /// <param name="presencia">Representación de la presencia que genera este objeto.</param>
        /// <param name="zona">Zona de la presencia.</param>
        /// <param name="dc">Contexto de datos abierto.</param>
        /// 
        /// <inheritdoc/>
        public ObjetoPintablePresencia(SAPresencia presencia, ParCombo zona, BDDataContext dc)
        {
            Presencia = presencia;
            Zona = zona;
            ProcesandoAccion = false;
            // Must run after Presencia is assigned, because the image is chosen from
            // Presencia.IdTrabajador.
            ActualizarImagenReferencia(dc);
        }

        static ObjetoPintablePresencia()
        {
            using (BDDataContext dc = new BDDataContext())
            {
                // Runs once, on first use of the type. If the query fails, every later access to
                // the type throws TypeInitializationException.
                _ListaTipoTrabajador = dc.SBA_TipoTrabajadors.ToDictionary(ta => ta.ID, ta => ta);
            }
        }

        public void ActualizarPresencia(SAPresencia presencia, ParCombo zona, BDDataContext dc)
        {
            Presencia = presencia;
            Zona = zona;
            _Informacion = new InformacionObjetoPintablePresencia(presencia, zona, dc);
            ActualizarImagenReferencia(dc);
        }

        public static ParCombo GetZonaFromAviso(int? idZona, List<PLA_Zona> listaZonas)
        {
            // A null id gives the unknown label with a null value. An id missing from the list
            // keeps the id but uses the unknown label, so idZona 7 with no zone 7 gives (unknown
            // text, 7).
            if (!idZona.HasValue)
            {
                return new ParCombo(Resources.Informacion_Desconocida, null);
            }

            return new ParCombo(listaZonas.FirstOrDefault(z => z.ID == idZona.Value)?.Nombre ?? Resources.Informacion_Desconocida, idZona.Value);
        }

        /// <summary>
        /// Crea un nuevo objeto pintable a partir de una presencia.
        /// </summary>
        /// <param name="presencia">Representación de la presencia que generará el objeto pintable.</param>
        /// <param name="ListaZonas">Lista de zonas de la base de datos.</param>
        /// <param name="dc">Contexto de datos abierto.</param>
        /// <param name="interfaz">Objeto que indica cuál es la visibilidad de los tipos.</param>
        /// <returns>Un nuevo objeto basado en presencia.</returns>
        public static ObjetoPintablePresencia CrearObjetoPintablePresencia(SAPresencia presencia, List<PLA_Zona> ListaZonas, BDDataContext dc, IVisibilidadObjetoPintable interfaz)
        {
            ObjetoPintablePresencia res;
            // Creation uses the starting zone, while the private update overload uses
            // IdZonaActualizacion.
            var zona = GetZonaFromAviso(presencia.IdZonaInicio, ListaZonas);
            switch (presencia.TipoIdentificacionInicio)
            {
                case TipoIdentificacion.Enfermera:
                    res = new ObjetoPintablePresenciaEnfermera(presencia, zona, dc);
                    break;

                case TipoIdentificacion.Limpieza:
                    res = new ObjetoPintablePresenciaLimpieza(presencia, zona, dc);
                    break;

                case TipoIdentificacion.Medico:
                    res = new ObjetoPintablePresenciaMedico(presencia, zona, dc);
                    break;

                // When identification gives no type, the worker record decides the subclass
                // instead.
                case TipoIdentificacion.Unknown:
                case TipoIdentificacion.Desknown:
                    // A null or zero worker id skips the lookup and falls back to the nurse
                    // subclass.
                    if ((presencia.IdTrabajador ?? 0) != 0)
                    {
                        var tipo = dc.TRA_Trabajadors.FirstOrDefault(t => t.IDPersona == presencia.IdTrabajador)?.GetTipoTrabajador();
                        // A missing worker or a missing worker type returns null instead of
                        // throwing, so callers must handle a null result.
                        if (tipo == null)
                            return null;

                        switch (tipo.ID)
                        {
                            case (int)SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Enfermera:
                                res = new ObjetoPintablePresenciaEnfermera(presencia, zona, dc);
                                break;

                            case (int)SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Limpieza:
                                res = new ObjetoPintablePresenciaLimpieza(presencia, zona, dc);
                                break;

                            // The maintenance subclass can only be reached through this worker
                            // lookup, never directly from the identification type.
                            case (int)SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Mantenimiento:
                                res = new ObjetoPintablePresenciaMantenimiento(presencia, zona, dc);
                                break;

                            case (int)SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Medico:
                                res = new ObjetoPintablePresenciaMedico(presencia, zona, dc);
                                break;

                            default:
                                throw new IndexOutOfRangeException(Resources.Informacion_TipoTrabajadoNoValido);
                        }
                    }
                    else
                    {
                        res = new ObjetoPintablePresenciaEnfermera(presencia, zona, dc);
                    }
                    break;

                default:
                    throw new IndexOutOfRangeException(Resources.Informacion_TipoIdentificacionNoValido);
            }

            // Only visibility is assigned here. _Permiso stays unset, whereas
            // ObjetoPintable.CrearObjetoPintable sets both.
            res._Visibilidad = interfaz;

            return res;
        }

        private void ActualizarPresencia(SAPresencia presencia, List<PLA_Zona> listaZonas, BDDataContext dc)
        {
            var zona = GetZonaFromAviso(presencia.IdZonaActualizacion, listaZonas);
            ActualizarPresencia(presencia, zona, dc);
        }

        private void ActualizarImagenReferencia(BDDataContext dc)
        {
            if (Presencia?.IdTrabajador == null)
            {
                // With no worker, the fixed presence image is used.
                _ImagenReferencia = ImagenPorDefecto;
            }
            else
            {
                // A worker with no person row or no picture leaves this null. Imagen then falls
                // back to ImagenPorDefecto, because ImagenSecundaria is always null for presences.
                _ImagenReferencia = dc.PAC_Personas.FirstOrDefault(x => x.ID == Presencia.IdTrabajador.Value)?.PAC_Imagen?.LeerImagen();
            }
        }
    }
}
