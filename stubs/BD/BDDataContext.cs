// Stand-in for BD's LINQ to SQL BDDataContext (data layer): in memory; each context works on its own copies of the rows
// and writes them back on SubmitChanges. Views and functions are computed from the tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Reflection;

namespace BD
{
    public class BDDataContext : IDisposable
    {
        private readonly Dictionary<Type, ITabla> _Tablas = new Dictionary<Type, ITabla>();
        private readonly Dictionary<Type, Dictionary<object, EntidadBD>> _Copias = new Dictionary<Type, Dictionary<object, EntidadBD>>();
        private readonly Dictionary<EntidadBD, EntidadBD> _Originales = new Dictionary<EntidadBD, EntidadBD>();

        /// <summary>
        /// LoadOptions is only stored and never read here, so nothing is loaded eagerly; in LINQ to
        /// SQL it sets which associations load with a query, and setting it after results have been
        /// returned throws.
        /// </summary>
        public DataLoadOptions LoadOptions { get; set; }

        public static void ReiniciarDatos()
        {
            AlmacenBD.Cargar();
        }

        public Table<CLI_Cliente> CLI_Clientes => Tabla<CLI_Cliente>();
        public Table<PAC_Imagen> PAC_Imagens => Tabla<PAC_Imagen>();
        public Table<PAC_Persona> PAC_Personas => Tabla<PAC_Persona>();
        public Table<PGT_Modulo> PGT_Modulos => Tabla<PGT_Modulo>();
        public Table<PGT_Servicio> PGT_Servicios => Tabla<PGT_Servicio>();
        public Table<PGT_Usuario> PGT_Usuarios => Tabla<PGT_Usuario>();
        public Table<PLA_Zona> PLA_Zonas => Tabla<PLA_Zona>();
        public Table<REC_Recurso> REC_Recursos => Tabla<REC_Recurso>();
        public Table<REC_TipoRecurso> REC_TipoRecursos => Tabla<REC_TipoRecurso>();
        public Table<SBA_AccionPendiente> SBA_AccionPendientes => Tabla<SBA_AccionPendiente>();
        public Table<SBA_AccionRealizada> SBA_AccionRealizadas => Tabla<SBA_AccionRealizada>();
        public Table<SBA_Aviso> SBA_Avisos => Tabla<SBA_Aviso>();
        public Table<SBA_Codificacion> SBA_Codificacions => Tabla<SBA_Codificacion>();
        public Table<SBA_DisparoAviso> SBA_DisparoAvisos => Tabla<SBA_DisparoAviso>();
        public Table<SBA_Presencia> SBA_Presencias => Tabla<SBA_Presencia>();
        public Table<SBA_TipoAccion> SBA_TipoAccions => Tabla<SBA_TipoAccion>();
        public Table<SBA_TipoActor> SBA_TipoActors => Tabla<SBA_TipoActor>();
        public Table<SBA_TipoAviso> SBA_TipoAvisos => Tabla<SBA_TipoAviso>();
        public Table<SBA_TipoMotivoAccion> SBA_TipoMotivoAccions => Tabla<SBA_TipoMotivoAccion>();
        public Table<SBA_TipoMotivoAccion_TipoTrabajador> SBA_TipoMotivoAccion_TipoTrabajadors => Tabla<SBA_TipoMotivoAccion_TipoTrabajador>();
        public Table<SBA_TipoMotivoAccionParam> SBA_TipoMotivoAccionParams => Tabla<SBA_TipoMotivoAccionParam>();
        public Table<SBA_TipoTrabajador> SBA_TipoTrabajadors => Tabla<SBA_TipoTrabajador>();
        public Table<TRA_GrupoTrabajador> TRA_GrupoTrabajadors => Tabla<TRA_GrupoTrabajador>();
        public Table<TRA_Trabajador> TRA_Trabajadors => Tabla<TRA_Trabajador>();
        public Table<TRA_Trabajador_GrupoTrabajador> TRA_Trabajador_GrupoTrabajadors => Tabla<TRA_Trabajador_GrupoTrabajador>();

        public Table<VSBA_Actor> VSBA_Actors => new Table<VSBA_Actor>(Actores);

        public Table<VSBA_Aviso> VSBA_Avisos => new Table<VSBA_Aviso>(() => SBA_Avisos.Select(a => new VSBA_Aviso { IDAviso = a.ID, FechaCreacion = a.FechaCreacion }));

        public Table<VPLA_ClienteZona> VPLA_ClienteZonas => new Table<VPLA_ClienteZona>(() =>
            CLI_Clientes.Where(c => c.IDHabitacion != null).Select(c => new VPLA_ClienteZona { IDCliente = c.IDPersona, IDZona = c.IDHabitacion.Value }));

        private IEnumerable<VSBA_Actor> Actores()
        {
            Dictionary<int, string> tipos = SBA_TipoActors.ToDictionary(t => t.ID, t => t.Nombre);
            var actores = CLI_Clientes.AsEnumerable().Select(c => (Tipo: (int)SBA_TipoActor.EnumTipoSistema.Cliente, ID: c.IDPersona, c.PAC_Persona?.NombreCompleto))
                .Concat(TRA_Trabajadors.AsEnumerable().Select(t => (Tipo: (int)SBA_TipoActor.EnumTipoSistema.Personal, ID: t.IDPersona, t.NombreCompleto)))
                .Concat(TRA_GrupoTrabajadors.AsEnumerable().Select(g => (Tipo: (int)SBA_TipoActor.EnumTipoSistema.GrupoTrabajadores, g.ID, g.Nombre)));
            return actores.Select(a => new VSBA_Actor
            {
                IDTipoActor = a.Tipo,
                IDActor = a.ID,
                Nombre = a.Item3,
                Tipo = tipos[a.Tipo],
                NombreCompuesto = tipos[a.Tipo] + " " + a.Item3
            }).ToList();
        }

        public ISingleResult<PLA_LeerZonasHijasResult> PLA_LeerZonasHijas(int? idZona)
        {
            return new ResultadoFuncion<PLA_LeerZonasHijasResult>(ZonasHijas(idZona).Select(z => new PLA_LeerZonasHijasResult { IDZona = z }));
        }

        public ISingleResult<PLA_LeerClientesEnZonaResult> PLA_LeerClientesEnZona(int? idZona)
        {
            List<int> zonas = ZonasHijas(idZona).Concat(new[] { idZona ?? 0 }).ToList();
            return new ResultadoFuncion<PLA_LeerClientesEnZonaResult>(CLI_Clientes.Where(c => zonas.Contains(c.IDHabitacion ?? 0))
                .Select(c => new PLA_LeerClientesEnZonaResult { IDCliente = c.IDPersona }));
        }

        public int? PLA_LeerHabitacionPadreDeZona(int? idZona)
        {
            PLA_Zona zona = PLA_Zonas.FirstOrDefault(z => z.ID == idZona);
            return zona == null ? null : HabitacionDeZona(zona.IDPadre);
        }

        public int? PLA_LeerHabitacionActividad(int? idCliente, int? idPersonal, int? idZona, DateTime fecha)
        {
            return HabitacionDeZona(idZona);
        }

        private int? HabitacionDeZona(int? idZona)
        {
            List<PLA_Zona> zonas = PLA_Zonas.ToList();
            for (PLA_Zona z = zonas.FirstOrDefault(x => x.ID == idZona); z != null; z = zonas.FirstOrDefault(x => x.ID == z.IDPadre))
            {
                if (z.IDTipoZona == PLA_Zona.TipoHabitacion)
                {
                    return z.ID;
                }
            }
            return null;
        }

        private List<int> ZonasHijas(int? idZona)
        {
            List<PLA_Zona> zonas = PLA_Zonas.ToList();
            List<int> hijas = new List<int>();
            for (int i = -1; i < hijas.Count; i++)
            {
                int padre = i < 0 ? idZona ?? 0 : hijas[i];
                hijas.AddRange(zonas.Where(z => z.IDPadre == padre).Select(z => z.ID));
            }
            return hijas;
        }

        public static DataTable LINQToDataTable<T>(string nombreTabla, IEnumerable<T> datos)
        {
            DataTable tabla = new DataTable(nombreTabla);
            PropertyInfo[] propiedades = typeof(T).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            foreach (PropertyInfo p in propiedades)
            {
                tabla.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (T dato in datos)
            {
                tabla.Rows.Add(propiedades.Select(p => p.GetValue(dato) ?? DBNull.Value).ToArray());
            }
            return tabla;
        }

        public ConjuntoCambios GetChangeSet()
        {
            FijarClaves();
            return new ConjuntoCambios
            {
                Inserts = _Tablas.Values.SelectMany(t => t.Insertadas.Cast<object>()).ToList(),
                Deletes = _Tablas.Values.SelectMany(t => t.Borradas.Cast<object>()).ToList(),
                Updates = Modificadas().Cast<object>().ToList()
            };
        }

        public void SubmitChanges()
        {
            lock (AlmacenBD.Bloqueo)
            {
                List<EntidadBD> insertadas = _Tablas.Values.SelectMany(t => t.Insertadas.Cast<EntidadBD>()).ToList();
                foreach (EntidadBD e in insertadas)
                {
                    e.Contexto = this;
                    PropertyInfo clave = AlmacenBD.Clave(e.GetType());
                    // An int key named ID that is still 0 gets one more than the highest ID among
                    // the stored rows and this batch's inserts; LINQ to SQL instead reads a
                    // database-generated key back after the insert.
                    if (clave.Name == "ID" && (int)clave.GetValue(e) == 0)
                    {
                        clave.SetValue(e, AlmacenBD.Filas(e.GetType()).Concat(insertadas.Where(x => x.GetType() == e.GetType()))
                            .Max(x => (int)clave.GetValue(x)) + 1);
                    }
                }
                FijarClaves();
                // Only the columns changed since the copy was read are written onto the stored
                // row, with no conflict check, whereas LINQ to SQL by default throws
                // ChangeConflictException when the row changed meanwhile.
                foreach (EntidadBD e in Modificadas().ToList())
                {
                    EntidadBD fila = FilaAlmacen(e);
                    EntidadBD original = _Originales[e];
                    foreach (PropertyInfo p in AlmacenBD.Columnas(e.GetType()).Where(p => !Equals(p.GetValue(e), p.GetValue(original))))
                    {
                        p.SetValue(fila, p.GetValue(e));
                    }
                    _Originales[e] = e.Copiar();
                }
                foreach (EntidadBD e in insertadas)
                {
                    AlmacenBD.Filas(e.GetType()).Add(e.Copiar());
                    Copias(e.GetType())[AlmacenBD.Clave(e.GetType()).GetValue(e)] = e;
                    _Originales[e] = e.Copiar();
                }
                foreach (EntidadBD e in _Tablas.Values.SelectMany(t => t.Borradas.Cast<EntidadBD>()).ToList())
                {
                    AlmacenBD.Filas(e.GetType()).Remove(FilaAlmacen(e));
                    Copias(e.GetType()).Remove(AlmacenBD.Clave(e.GetType()).GetValue(e));
                    _Originales.Remove(e);
                }
                foreach (ITabla t in _Tablas.Values)
                {
                    t.Insertadas.Clear();
                    t.Borradas.Clear();
                }
            }
        }

        /// <summary>
        /// Does nothing here, while a LINQ to SQL DataContext releases its connection and other
        /// resources.
        /// </summary>
        public void Dispose()
        {
        }

        internal Table<T> Tabla<T>() where T : EntidadBD
        {
            if (!_Tablas.TryGetValue(typeof(T), out ITabla tabla))
            {
                _Tablas[typeof(T)] = tabla = new Table<T>(Filas<T>);
            }
            return (Table<T>)tabla;
        }

        internal List<T> Filas<T>() where T : EntidadBD
        {
            Dictionary<object, EntidadBD> copias = Copias(typeof(T));
            PropertyInfo clave = AlmacenBD.Clave(typeof(T));
            List<T> filas = new List<T>();
            lock (AlmacenBD.Bloqueo)
            {
                foreach (EntidadBD fila in AlmacenBD.Filas(typeof(T)))
                {
                    object id = clave.GetValue(fila);
                    if (!copias.TryGetValue(id, out EntidadBD copia))
                    {
                        copias[id] = copia = fila.Copiar();
                        copia.Contexto = this;
                        _Originales[copia] = fila.Copiar();
                    }
                    else if (AlmacenBD.Iguales(copia, _Originales[copia]))
                    {
                        // An unchanged copy takes the stored values again, while LINQ to SQL keeps
                        // the values of an object it already tracks when a query returns that row
                        // again.
                        AlmacenBD.CopiarValores(fila, copia);
                        AlmacenBD.CopiarValores(fila, _Originales[copia]);
                    }
                    filas.Add((T)copia);
                }
            }
            return filas;
        }

        private Dictionary<object, EntidadBD> Copias(Type tipo)
        {
            if (!_Copias.TryGetValue(tipo, out Dictionary<object, EntidadBD> copias))
            {
                _Copias[tipo] = copias = new Dictionary<object, EntidadBD>();
            }
            return copias;
        }

        private EntidadBD FilaAlmacen(EntidadBD e)
        {
            PropertyInfo clave = AlmacenBD.Clave(e.GetType());
            object id = clave.GetValue(e);
            return AlmacenBD.Filas(e.GetType()).FirstOrDefault(f => Equals(clave.GetValue(f), id));
        }

        private IEnumerable<EntidadBD> Modificadas()
        {
            HashSet<object> borradas = new HashSet<object>(_Tablas.Values.SelectMany(t => t.Borradas.Cast<object>()));
            return _Originales.Where(o => !borradas.Contains(o.Key) && !AlmacenBD.Iguales(o.Key, o.Value) && FilaAlmacen(o.Key) != null).Select(o => o.Key);
        }

        private void FijarClaves()
        {
            foreach (EntidadBD e in _Originales.Keys.Concat(_Tablas.Values.SelectMany(t => t.Insertadas.Cast<EntidadBD>())).ToList())
            {
                e.FijarClavesAsociaciones();
            }
        }

        private class ResultadoFuncion<T> : List<T>, ISingleResult<T>
        {
            public ResultadoFuncion(IEnumerable<T> filas) : base(filas)
            {
            }

            /// <summary>
            /// Always 0 here, while in LINQ to SQL it is the return value of the called function or
            /// procedure.
            /// </summary>
            public object ReturnValue => 0;

            public void Dispose()
            {
            }
        }
    }

    internal interface ITabla
    {
        IList Insertadas { get; }
        IList Borradas { get; }
    }
}
