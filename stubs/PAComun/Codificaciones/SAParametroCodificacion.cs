// Stand-in for PAComun's SAParametroCodificacion and its kinds (alarm-system domain): a parameter of a codification motive,
// with its configuration and its value (the default value in the motive's definition), kept in a SBA_TipoMotivoAccionParam row.
using BD;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion
{
    public abstract class SAParametroCodificacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; } = true;
        public bool Obligatorio { get; set; }
        public int Prioridad { get; set; }
        public SBA_TipoMotivoAccionTipoParam.EnumTipoSistema TipoSistemaParametro { get; set; }
        public SAConfigParametroCodificacion ConfiguracionParametro { get; set; }

        // The value as text (empty when there is none).
        public string ValorSerializable { get; set; }

        public abstract string TipoParametro { get; }

        public object Valor
        {
            get { return string.IsNullOrEmpty(ValorSerializable) ? null : Leer(ValorSerializable); }
            set { ValorSerializable = value == null ? null : Escribir(value); }
        }

        public string InfoValorParametro
        {
            get { return Valor == null ? "" : Mostrar(Valor); }
        }

        protected abstract object Leer(string valor);

        protected abstract string Escribir(object valor);

        protected virtual string Mostrar(object valor)
        {
            return ValorSerializable;
        }

        internal static SAParametroCodificacion DeBD(SBA_TipoMotivoAccionParam fila)
        {
            SAParametroCodificacion p;
            switch (fila.IDTipoParam)
            {
                case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Texto:
                    p = new SAParametroCodificacionTexto();
                    break;
                case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Numerico:
                    p = new SAParametroCodificacionNumerico();
                    break;
                case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Lógico:
                    p = new SAParametroCodificacionCheck();
                    break;
                default:
                    p = new SAParametroCodificacionLista();
                    break;
            }
            p.ID = fila.ID;
            p.Nombre = fila.Nombre;
            p.Activo = fila.Activo;
            p.Obligatorio = fila.Obligatorio;
            p.Prioridad = fila.Prioridad;
            p.TipoSistemaParametro = fila.IDTipoParam;
            p.ConfiguracionParametro = fila.LeerConfiguracion() as SAConfigParametroCodificacion ?? p.ConfiguracionParametro;
            p.ValorSerializable = p.ConfiguracionParametro.ValorPorDefecto;
            return p;
        }

        internal void EscribirEnBD(SBA_TipoMotivoAccionParam fila)
        {
            fila.Nombre = Nombre;
            fila.Activo = Activo;
            fila.Obligatorio = Obligatorio;
            fila.Prioridad = Prioridad;
            fila.IDTipoParam = TipoSistemaParametro;
            ConfiguracionParametro.ValorPorDefecto = string.IsNullOrEmpty(ValorSerializable) ? null : ValorSerializable;
            fila.EscribirConfiguracion(ConfiguracionParametro);
        }
    }

    public class SAParametroCodificacionTexto : SAParametroCodificacion
    {
        public SAParametroCodificacionTexto()
        {
            TipoSistemaParametro = SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Texto;
            ConfiguracionParametro = new SAConfigParametroCodificacionTexto();
        }

        public override string TipoParametro => "Texto";

        protected override object Leer(string valor) => valor;

        protected override string Escribir(object valor) => valor.ToString();
    }

    public class SAParametroCodificacionNumerico : SAParametroCodificacion
    {
        public SAParametroCodificacionNumerico()
        {
            TipoSistemaParametro = SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Numerico;
            ConfiguracionParametro = new SAConfigParametroCodificacionNumerico();
        }

        public override string TipoParametro => "Numérico";

        protected override object Leer(string valor) => double.Parse(valor, CultureInfo.InvariantCulture);

        protected override string Escribir(object valor) => Convert.ToDouble(valor, CultureInfo.CurrentCulture).ToString("R", CultureInfo.InvariantCulture);

        protected override string Mostrar(object valor)
        {
            SAConfigParametroCodificacionNumerico config = (SAConfigParametroCodificacionNumerico)ConfiguracionParametro;
            return ((double)valor).ToString("F" + config.Decimales) + (string.IsNullOrEmpty(config.Unidad) ? "" : " " + config.Unidad);
        }
    }

    public class SAParametroCodificacionCheck : SAParametroCodificacion
    {
        public SAParametroCodificacionCheck()
        {
            TipoSistemaParametro = SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Lógico;
            ConfiguracionParametro = new SAConfigParametroCodificacion();
        }

        public override string TipoParametro => "Selección";

        protected override object Leer(string valor) => bool.Parse(valor);

        protected override string Escribir(object valor) => Convert.ToBoolean(valor).ToString();

        protected override string Mostrar(object valor) => (bool)valor ? "Sí" : "No";
    }

    // Its value is the list of the IDs of the chosen items.
    public class SAParametroCodificacionLista : SAParametroCodificacion
    {
        public SAParametroCodificacionLista()
        {
            TipoSistemaParametro = SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Elección;
            ConfiguracionParametro = new SAConfigParametroCodificacionLista();
        }

        public override string TipoParametro => "Lista";

        protected override object Leer(string valor) => valor.Split(';').Select(int.Parse).ToList();

        protected override string Escribir(object valor) => string.Join(";", (IEnumerable<int>)valor);

        protected override string Mostrar(object valor)
        {
            List<int> ids = (List<int>)valor;
            return string.Join(", ", ((SAConfigParametroCodificacionLista)ConfiguracionParametro).ListaValores.Where(x => ids.Contains(x.ID)).Select(x => x.Texto));
        }
    }
}

namespace PAComun.Clases.Areas.NewSistemaCodificaciones.MotivosCodificacion.SAParametroCodificacion
{
    public static class SAParametroCodificacionLista
    {
        public class SAConfigParametroCodificacionListaItem
        {
            public int ID { get; set; }
            public string Texto { get; set; }
        }
    }
}
