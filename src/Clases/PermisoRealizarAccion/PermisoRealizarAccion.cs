/*
 * Works out, once at construction, which of five alarm action kinds a given worker may perform,
 * and answers later queries from that cached map. Every flag starts false, and a worker that isn't
 * found keeps them all false. A global supervisor gets all five. Otherwise Resolver, Validar and
 * Invalidar come from the Activo flag of the matching touch-screen permission entries of the
 * worker's type, and read/unread are allowed.
 */
using BD;
using Modulo_Avisos.Interfaces.IPermisoRealizarAccion;
using PAComun.Clases;
using PAComun.SistemaAvisos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Modulo_Avisos.Clases.PermisoRealizarAccion
{
    public class PermisoRealizarAccion : IPermisoRealizarAccion
    {
        /// <summary>
        /// The five keys are written in the constructor before any other step, so they are always
        /// present after construction.
        /// </summary>
        private Dictionary<SBA_TipoAccion.EnumTipoSistema, bool> _PermisosParaRealizarAccion = new Dictionary<SBA_TipoAccion.EnumTipoSistema, bool>();

        public PermisoRealizarAccion(BDDataContext dc, int? idTrabajador)
        {
            _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Resolver] = false;
            _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Validar] = false;
            _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Invalidar] = false;
            _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Leido] = false;
            _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Noleido] = false;

            // The try covers the database queries and the First calls, which throw when a worker
            // type has no entry for a permission.
            try
            {
                var trabajador = dc.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == idTrabajador);

                if (trabajador == null)
                {
                    return;
                }

                if (trabajador.EsSupervisorGlobal)
                {
                    _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Resolver] = true;
                    _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Validar] = true;
                    _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Invalidar] = true;
                    _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Leido] = true;
                    _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Noleido] = true;
                    return;
                }

                // A worker without a type keeps all five flags false, including Leido and Noleido,
                // unlike the catch branch.
                var tipoTrabajador = dc.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == idTrabajador).GetTipoTrabajador();

                if (tipoTrabajador == null)
                {
                    return;
                }

                // Each flag copies the Activo value of the permission entry with the matching
                // permission kind, for example ResolucionAvisos for Resolver.
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Resolver] = tipoTrabajador.SBA_PantallaTactilPermiso_TipoTrabajadors.First(x => (EnumPermisosTrabajador)x.IDTipoPermisoPantallaTactil == EnumPermisosTrabajador.ResolucionAvisos).Activo;// Mostrar lo que pueden resolver o validar
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Validar] = tipoTrabajador.SBA_PantallaTactilPermiso_TipoTrabajadors.First(x => (EnumPermisosTrabajador)x.IDTipoPermisoPantallaTactil == EnumPermisosTrabajador.MostrarValidacionAvisos).Activo;
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Invalidar] = tipoTrabajador.SBA_PantallaTactilPermiso_TipoTrabajadors.First(x => (EnumPermisosTrabajador)x.IDTipoPermisoPantallaTactil == EnumPermisosTrabajador.InvalidarAvisos).Activo;
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Leido] = true;
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Noleido] = true;
            }
            catch (Exception)
            {
                // On any failure the three management actions are denied while Leido and Noleido
                // stay allowed.
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Resolver] = false;
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Validar] = false;
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Invalidar] = false;
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Leido] = true;
                _PermisosParaRealizarAccion[SBA_TipoAccion.EnumTipoSistema.Noleido] = true;
            }
        }

        public bool PuedeRealizarAccion(SBA_TipoAccion.EnumTipoSistema tipoAccion)
        {
            // Uses the dictionary indexer, so an action kind other than the five stored keys
            // throws KeyNotFoundException.
            return _PermisosParaRealizarAccion[tipoAccion];
        }
    }
}
