# The tool starts RuntimeEnvironment.GetRuntimeDirectory() + "regasm.exe"; Mono's directory has no
# trailing slash, so the stand-in goes beside it, e.g. /usr/lib/mono/4.5regasm.exe.
regasm:
	dotnet build stubs/regasm -o stubs/regasm/bin/out
	cp stubs/regasm/bin/out/regasm.exe "$$(csharp -e 'print(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory())')regasm.exe"

test: regasm
	dotnet test tests

run: regasm
	dotnet build src
	rm -rf scratch && mkdir -p scratch/api scratch/eventlog
	cd scratch/api && for f in $$(grep -o '"[^"]*\.\(dll\|exe\)"' ../../src/UnregisterModule.cs | tr -d '"' | sort -u); do \
		touch $$f $${f%.*}.tlb; done
	cd scratch/api && MONO_EVENTLOG_TYPE=local:$(CURDIR)/scratch/eventlog mono ../../src/bin/Debug/net48/UnRegisterSAP2000.exe
	ls scratch/api

.PHONY: regasm test run
