#!/usr/bin/env python3
"""Seeds the Firebird databases that the reports (/etc/dados, user relatorio) and the library
(/etc/soltenor, user soltenor) read, for three plants with readings on 10 to 12 March 2025.

Usage, as root with the Firebird server up on 127.0.0.1:3050:
  python3 stubs/seed.py                        every database, with its readings
  python3 stubs/seed.py banco KIND PATH [TABLE] one empty database of that kind (for tests)
KIND is a controller (Mx3000Series, Mx3200, Mx5000), Energia, Combustivel, Ocorrencias, Idioma,
Constantes30 or Constantes32. SYSDBA's password is read from the server's own file.
"""
import datetime
import os
import re
import shutil
import subprocess
import sys
import tempfile

SENHAS = {"relatorio": "<senha>", "soltenor": "<senha-banco>"}
TEMPERATURAS = {"Mx3000Series": 3, "Mx3200": 4, "Mx5000": 0}
DIAS = [datetime.date(2025, 3, 10), datetime.date(2025, 3, 11), datetime.date(2025, 3, 12)]
REAL = "DOUBLE PRECISION"
TEXTO = "VARCHAR(40)"


def senha_sysdba():
    with open("/etc/firebird/3.0/SYSDBA.password") as f:
        return re.search(r'ISC_PASSWORD="?([^"\n]*)', f.read()).group(1)


def colunas(tipo):
    """Columns of each kind of database, as the code reads them."""
    datas = [("Data", "VARCHAR(17)"), ("Data_String", "VARCHAR(17)"), ("Fase", "INTEGER"), ("Parcial", REAL)]
    temperaturas = [("Temp%d" % i, REAL) for i in range(1, TEMPERATURAS.get(tipo, 0) + 1)]
    if tipo == "Mx3000Series":
        return datas + [(c, REAL) for c in ("Par_Asf", "Par_Fil", "Par_Fibra", "Par_Fin")] + \
            [("Sil%d" % i, TEXTO) for i in range(7)] + [("Tot_S%d" % i, REAL) for i in range(7)] + temperaturas
    if tipo == "Mx3200":
        return datas + [("Par_Asf", REAL), ("Par_Fin", REAL)] + [("Sil%d" % i, TEXTO) for i in range(5)] + \
            [("P_Silo%d" % i, REAL) for i in range(5)] + temperaturas
    if tipo == "Mx5000":
        return datas + [(c, REAL) for c in ("Par_S8", "Par_H2O", "Par_Adt")] + \
            [("Sil%d" % i, TEXTO) for i in range(1, 8)] + [("Par_S%d" % i, REAL) for i in range(1, 8)]
    return {
        "Energia": [("Data", "VARCHAR(17)"), ("EnergiaAp", REAL)],
        "Combustivel": [("Data", "VARCHAR(17)"), ("Totalizador", REAL)],
        "Ocorrencias": [("Data", "VARCHAR(17)"), ("Ocorrencia", "VARCHAR(10)")],
        "Idioma": [("Id", "VARCHAR(10)"), ("Portugues", "VARCHAR(100)")],
        "Constantes30": [("NomeT%d" % i, TEXTO) for i in range(1, 4)],
        "Constantes32": [("Nome%d" % i, TEXTO) for i in range(1, 5)],
    }[tipo]


def tabela_padrao(tipo):
    return {"Ocorrencias": "Ocorrencias", "Idioma": "Lingua", "Constantes30": "Constantes",
            "Constantes32": "Constantes"}.get(tipo, "Tabela")


def literal(valor):
    if isinstance(valor, str):
        return "'" + valor.replace("'", "''") + "'"
    return repr(float(valor))


def cria_banco(tipo, caminho, tabela=None, linhas=()):
    """Creates the database at caminho (replacing it) with one table of the kind, readable by the
    report and library users, holding linhas (dicts by column name)."""
    tabela = tabela or tabela_padrao(tipo)
    pasta = os.path.dirname(caminho)
    os.makedirs(pasta, exist_ok=True)
    while pasta not in ("/", "/etc"):
        shutil.chown(pasta, "firebird", "firebird")
        pasta = os.path.dirname(pasta)
    if os.path.exists(caminho):
        os.remove(caminho)
    senha = senha_sysdba()
    definicao = ", ".join("%s %s" % c for c in colunas(tipo))
    script = ["SET NAMES UTF8;",
              "CREATE DATABASE '127.0.0.1:%s' USER 'SYSDBA' PASSWORD '%s' DEFAULT CHARACTER SET UTF8;" % (caminho, senha)]
    script += ["CREATE OR ALTER USER %s PASSWORD '%s';" % u for u in SENHAS.items()]
    script += ["CREATE TABLE %s (%s);" % (tabela, definicao),
               "GRANT SELECT ON %s TO relatorio, soltenor;" % tabela, "COMMIT;"]
    for linha in linhas:
        script.append("INSERT INTO %s (%s) VALUES (%s);" % (tabela, ", ".join(linha), ", ".join(literal(v) for v in linha.values())))
    script.append("COMMIT;")
    with tempfile.NamedTemporaryFile("w", suffix=".sql", encoding="utf-8", delete=False) as f:
        f.write("\n".join(script) + "\n")
    try:
        subprocess.run(["isql-fb", "-q", "-b", "-i", f.name], check=True, stdout=subprocess.DEVNULL)
    finally:
        os.remove(f.name)


def data(dia, minutos):
    momento = datetime.datetime.combine(dia, datetime.time(8)) + datetime.timedelta(minutes=minutos)
    return momento.strftime("%Y%m%d%H%M%S") + "000"


def leituras_controlador(tipo):
    """One batch every 6 minutes from 08:00: a phase 1 row (plant on), then a phase 2 row (batch
    weighed) 3 minutes later. More batches each day."""
    linhas, acumulado = [], 0.0
    for d, dia in enumerate(DIAS):
        for ciclo in range(10 + 5 * d):
            for fase, minuto in ((1, 6 * ciclo), (2, 6 * ciclo + 3)):
                peso = 2.0 + 0.1 * (ciclo % 5) if fase == 2 else 0.0
                linha = {"Data": data(dia, minuto), "Data_String": data(dia, minuto), "Fase": fase}
                for t in range(1, TEMPERATURAS[tipo] + 1):
                    linha["Temp%d" % t] = 150.0 + 10 * t + (ciclo % 7) + d
                if tipo == "Mx3000Series":
                    linha.update(Parcial=peso, Par_Asf=0.1 * peso, Par_Fil=0.05 * peso, Par_Fibra=0.0, Par_Fin=0.02 * peso)
                    nomes = ["Brita 1", "Brita 0", "Pó de pedra", "Areia", "-", "-", "-"]
                    for i, nome in enumerate(nomes):
                        linha["Sil%d" % i], linha["Tot_S%d" % i] = nome, (0.2 * peso if nome != "-" else 0.0)
                elif tipo == "Mx3200":
                    acumulado += 1000 * peso
                    linha.update(Parcial=acumulado, Par_Asf=100 * peso, Par_Fin=50 * peso)
                    for i, nome in enumerate(["Brita 1", "Areia", "-", "Pedrisco", "-"]):
                        linha["Sil%d" % i], linha["P_Silo%d" % i] = nome, (250 * peso if nome != "-" else 0.0)
                else:
                    linha.update(Parcial=peso, Par_S8=0.3 * peso, Par_H2O=0.15 * peso, Par_Adt=0.01 * peso)
                    for i, nome in enumerate(["Areia", "Brita 1", "-", "-", "-", "-", "Brita 0"], start=1):
                        linha["Sil%d" % i], linha["Par_S%d" % i] = nome, (0.2 * peso if nome != "-" else 0.0)
                linhas.append(linha)
    return linhas


def leituras_medidor(coluna, inicio, por_hora):
    """Hourly readings of a cumulative meter, 08:00 to 18:00 each day, more each day."""
    linhas, valor = [], inicio
    for d, dia in enumerate(DIAS):
        for hora in range(11):
            linhas.append({"Data": data(dia, 60 * hora), coluna: valor})
            valor += por_hora * (d + 1)
    return linhas


def ocorrencias():
    """E01 twice within 90 s (one occurrence of 90 s), E02 three times far apart, E03 once a day."""
    linhas = []
    for d, dia in enumerate(DIAS):
        base = datetime.datetime.combine(dia, datetime.time(9))
        for codigo, segundos in (("E01", 0), ("E01", 90), ("E02", 600), ("E03", 1200)):
            momento = base + datetime.timedelta(seconds=segundos)
            linhas.append({"Data": momento.strftime("%Y%m%d%H%M%S") + "000", "Ocorrencia": codigo})
    return sorted(linhas, key=lambda l: l["Data"])


PLANTAS = [  # token, controller kind, temperature names, energy alias, fuel alias
    ("TK01", "Mx3000Series", ["Temperatura Secador", "Temperatura Filtro", "Temperatura CAP"], "Energia1", "Combustivel1"),
    ("TK02", "Mx3200", ["Massa", "Secador", "Filtro", "CAP"], None, None),
    ("TK03", "Mx5000", [], None, None),
]
LINGUA = [("E01", "Falha no queimador"), ("E02", "Silo vazio"), ("E03", "Emergência acionada")]


def seed():
    cria_banco("Idioma", "/etc/dados/repos/bancos/Idioma.fdb", linhas=[{"Id": i, "Portugues": p} for i, p in LINGUA])
    for token, tipo, temperaturas, energia, combustivel in PLANTAS:
        for raiz in ("/etc/dados", "/etc/soltenor"):
            cria_banco(tipo, "%s/%s/%s/Dados.fdb" % (raiz, token, tipo), linhas=leituras_controlador(tipo))
            cria_banco("Ocorrencias", "%s/%s/Ocorrencias.fdb" % (raiz, token), linhas=ocorrencias())
            if energia:
                cria_banco("Energia", "%s/%s/%s.fdb" % (raiz, token, energia), energia, leituras_medidor("EnergiaAp", 1000000.0, 50000.0))
            if combustivel:
                cria_banco("Combustivel", "%s/%s/%s.fdb" % (raiz, token, combustivel), combustivel, leituras_medidor("Totalizador", 5000.0, 30.0))
        if temperaturas:
            constantes = "Constantes30" if len(temperaturas) == 3 else "Constantes32"
            nomes = dict(zip([c for c, _ in colunas(constantes)], temperaturas))
            cria_banco(constantes, "/etc/soltenor/%s/%s/Constantes.fdb" % (token, tipo), linhas=[nomes])


if __name__ == "__main__":
    if len(sys.argv) > 1 and sys.argv[1] == "banco":
        cria_banco(sys.argv[2], sys.argv[3], sys.argv[4] if len(sys.argv) > 4 else None)
    else:
        seed()
